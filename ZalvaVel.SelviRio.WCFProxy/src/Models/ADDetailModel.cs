namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 广告明细
    /// </summary>
    public class ADDetailModel
    {
        /// <summary>
        /// 受注单号
        /// </summary>
        public string SaleNo { get; set; }
		
        /// <summary>
        /// 厂牌
        /// </summary>
        public string brandCode { get; set; }
		
        /// <summary>
        /// 厂牌
        /// </summary>
        public string brand { get; set; }
		
        /// <summary>
        /// 车型
        /// </summary>
        public string CarTypeCode { get; set; }
		
        /// <summary>
        /// 车型
        /// </summary>
        public string CarType { get; set; }
		
        /// <summary>
        /// 机型
        /// </summary>
        public string sys_id { get; set; }
		
        /// <summary>
        /// 机型
        /// </summary>
        public string sys_name { get; set; }
		
        /// <summary>
        /// 机型
        /// </summary>
        public string sub_id { get; set; }
		
        /// <summary>
        /// 机型
        /// </summary>
        public string sub_name { get; set; }
		
        /// <summary>
        /// 机型
        /// </summary>
        public string picture_id { get; set; }
		
        /// <summary>
        /// 机型
        /// </summary>
        public string picture_name { get; set; }
		
        /// <summary>
        /// 销售金额
        /// </summary>
        public string salePrice { get; set; }
		
        /// <summary>
        /// 开始日期
        /// </summary>
        public string StartTime { get; set; }
		
        /// <summary>
        /// 结束日期
        /// </summary>
        public string EndTime { get; set; }
    }
}
