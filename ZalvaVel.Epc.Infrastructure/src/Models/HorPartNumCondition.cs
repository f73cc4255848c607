/*
 * Holds only pnumber, a part number string, with no default value or validation.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class HorPartNumCondition
    {
        /// <summary>
        /// 配件号
        /// </summary>
        public string pnumber { get; set; }
    }
}
