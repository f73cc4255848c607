namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Identifies the diagram location an advert links to: brand, group, main and sub image
    /// numbers.
    /// </summary>
    public class GlobalAdModel
    {
        /// <summary>
        /// 配件品牌
        /// </summary>
        public string BrandNumber { get; set; }

        /// <summary>
        /// 配件成组
        /// </summary>
        public string GrpId { get; set; }

        /// <summary>
        /// 主图号
        /// </summary>
        public string MainNumber { get; set; }

        /// <summary>
        /// 子图号
        /// </summary>
        public string SubNumber { get; set; }

        /// <summary>
        /// 关联显示图号
        /// </summary>
        public string ImageDispcode { get; set; }

    }
}
