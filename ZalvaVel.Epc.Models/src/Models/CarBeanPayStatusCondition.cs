/*
 * A one-field request object that holds only the voucher number, in PayNo.
 */
namespace ZalvaVel.Epc.Models.Models
{
    public class CarBeanPayStatusCondition
    {
        /// <summary>
        /// 凭证号
        /// </summary>
        public string PayNo { get; set; }
    }
}
