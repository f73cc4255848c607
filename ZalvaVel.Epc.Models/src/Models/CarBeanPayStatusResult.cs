namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Status arrives as a string: "0" is success, "-1" means still unpaid, and any other value is
    /// a failure.
    /// </summary>
    public class CarBeanPayStatusResult
    {
        /// <summary>
        /// 凭证号
        /// </summary>
        public string PayNo { get; set; }

        /// <summary>
        /// 结果，0 成功 -1 未支付 其他失败
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 结果名称
        /// </summary>
        public string StatusName { get; set; }
    }
}
