/*
 * A two-string user record holding id and nick_name as plain auto-properties.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// CarT客户端个人账户model
    /// </summary>
    public class CartUserModel
    {
        public string id { get; set; }

        public string nick_name { get; set; }
    }
}
