/*
 * UserID is held as a string, alongside UserName, without validation.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 业务员
    /// </summary>
    public class OperatorExtend
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
    }
}
