namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 裝配圖
    /// </summary>
    public class HyundaiImageModel
    {
        /// <summary>
        /// 組圖編號
        /// </summary>
        public string GrpImageCode { get; set; }
		
        /// <summary>
        /// 圖編號
        /// </summary>
        public string ImageId { get; set; }
		
        /// <summary>
        /// 圖名稱
        /// </summary>
        public string ImageName { get; set; }
		
        /// <summary>
        /// XX軸起始位置
        /// </summary>
        public string ImageX { get; set; }
		
        /// <summary>
        /// YY軸起始位置
        /// </summary>
        public string ImageY { get; set; }
		
        /// <summary>
        /// XX軸終止位置
        /// </summary>
        public string ImageX2 { get; set; }
		
        /// <summary>
        /// YY軸終止位置
        /// </summary>
        public string ImageY2 { get; set; }
		
        /// <summary>
        /// 版畵編號
        /// </summary>
        public string PageId { get; set; }
		
        /// <summary>
        /// 版畵名稱
        /// </summary>
        public string PageName { get; set; }
		
        /// <summary>
        /// 版畵排序
        /// </summary>
        public string PageSeq { get; set; }
    }
}
