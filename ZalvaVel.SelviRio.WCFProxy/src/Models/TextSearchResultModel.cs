namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 文本搜索结果
    /// </summary>
    public class TextSearchResultModel
    {
        /// <summary>
        /// 版图编号
        /// </summary>
        public string PageId { get; set; }
		
        /// <summary>
        /// 零件图片编号
        /// </summary>
        public string PartImageCode { get; set; }
		
        /// <summary>
        /// 零件名称
        /// </summary>
        public string PartName { get; set; }
		
        /// <summary>
        /// 零件编号
        /// </summary>
        public string PartNumber { get; set; }
		
        /// <summary>
        /// 图编号
        /// </summary>
        public string ImageId { get; set; }
		
        /// <summary>
        /// 组编号
        /// </summary>
        public string GroupId { get; set; }
		
        /// <summary>
        /// 车种编号
        /// </summary>
        public string CatalogId { get; set; }
		
        /// <summary>
        /// VIN码
        /// </summary>
        public string VinCode { get; set; }
    }
}
