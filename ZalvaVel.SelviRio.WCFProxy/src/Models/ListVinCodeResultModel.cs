namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 车种列表
    /// </summary>
    public class ListVinCodeResultModel
    {
        /// <summary>
        /// 车名
        /// </summary>
        public string CarName { get; set; }
		
        /// <summary>
        /// 厂牌
        /// </summary>
        public string HK { get; set; }
		
        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProdDate { get; set; }
		
        /// <summary>
        /// vin
        /// </summary>
        public string VinCode { get; set; }
		
        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }
    }
}
