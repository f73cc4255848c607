namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 扣款记录
    /// </summary>
    public class ADPayMasterModel
    {
        /// <summary>
        /// 扣款编号
        /// </summary>
        public string PayNo { get; set; }
		
        /// <summary>
        /// 扣款类型
        /// </summary>
        public string PaymentType { get; set; }
		
        /// <summary>
        /// 合计金额
        /// </summary>
        public string TotalMoney { get; set; }
		
        /// <summary>
        /// Client code, kept as a string like ProjectCode and AreaCode.
        /// </summary>
        public string ClientCode { get; set; }
		
        /// <summary>
        /// 项目
        /// </summary>
        public string ProjectCode { get; set; }
		
        /// <summary>
        /// 地区
        /// </summary>
        public string AreaCode { get; set; }
		
        /// <summary>
        /// 扣款人
        /// </summary>
        public string CreateUser { get; set; }
		
    }
}
