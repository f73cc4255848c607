namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 授权选择价格接口返回Model
    /// </summary>
    public class LicensePriceExtend
    {
        /// <summary>
        /// 剩余金额
        /// </summary>
        public decimal gbalance { get; set; }
        /// <summary>
        /// 扣取金额
        /// </summary>
        public decimal gprice { get; set; }
        /// <summary>
        /// 返回值
        /// ----0:扣款成功
        ///----1:账户不存在
        ///----2:账户不足
        ///----10:执行错误
        /// </summary>
        public string gstate { get; set; }
    }
}
