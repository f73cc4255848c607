namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 扣款记录明细
    /// </summary>
    public class ADPayItemModel
    {
        /// <summary>
        /// 扣款编号
        /// </summary>
        public string PayNo { get; set; }
		
        /// <summary>
        /// 受注单号
        /// </summary>
        public string SaleNo { get; set; }
		
        /// <summary>
        /// 扣款金额
        /// </summary>
        public string Money { get; set; }
		
    }
}
