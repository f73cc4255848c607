namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 陆虎零件信息
    /// </summary>
    public class LandRoverPartDetailModel
    {
        /// <summary>
        /// 在线目录表Id
        /// </summary>
        public int CatalogureId { get; set; }
        /// <summary>
        /// 组件的Id
        /// </summary>
        public int ComponentId { get; set; }
        /// <summary>
        /// 图片上零件的点
        /// </summary>
        public string HotspotKey { get; set; }
        /// <summary>
        /// 零件号
        /// </summary>
        public string ItemNumber { get; set; }
        /// <summary>
        /// Description text for the part row.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Numeric match type, spelled "Match" here but "Math" in ComponentGroupModel.
        /// </summary>
        public int FilterMatchTypeId { get; set; }
        public string PartComponentDescription { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string Quantity { get; set; }
        /// <summary>
        /// Range bounds are strings and are not parsed here, so comparing them compares text.
        /// </summary>
        public string RangeEnd { get; set; }
        public string RangeStart { get; set; }
        /// <summary>
        /// 不含税零件原厂价格
        /// </summary>
        public double UnitPriceExclVat { get; set; }
        /// <summary>
        /// 含税零件原厂价格
        /// </summary>
        public double UnitPriceInclVat { get; set; }
        /// <summary>
        /// Raw filter attributes as one string.
        /// </summary>
        public string FilterAttributeString { get; set; }
        /// <summary>
        /// 英国代号
        /// </summary>
        public string EngPartNumber { get; set; }
        /// <summary>
        /// Numeric flag passed through unchanged.
        /// </summary>
        public int OSI { get; set; }
    }
}
