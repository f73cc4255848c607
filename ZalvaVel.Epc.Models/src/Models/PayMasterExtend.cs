/*
 * Every member, TotalMoney included, is a string, so the amount is kept as sent and parsed only by
 * whoever reads it.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 结算单
    /// </summary>
    public class PayMasterExtend
    {
        /// <summary>
        /// 结算单号
        /// </summary>
        public string PayNo { get; set; }
        /// <summary>
        /// Status and PaymentType are free strings, not enums, so any value is accepted.
        /// </summary>
        public string Status { get; set; }
        public string PaymentType { get; set; }
        public string PayedNo { get; set; }
        public string TotalMoney { get; set; }
        public string ClientCode { get; set; }
        public string ProjectCode { get; set; }
        public string AreaCode { get; set; }
        public string CreateUser { get; set; }
        public string DisscountBusinessNo { get; set; }
    }
}
