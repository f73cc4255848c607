namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Catalogue category entry. is_show_image and is_show_part are strings despite their flag-like
    /// names, so compare them as text, not as bool.
    /// </summary>
    public class TranslateCategoryModel
    {
        /// <summary>
        /// 品牌
        /// </summary>
        public string brand { get; set; }
        /// <summary>
        /// 厂牌编码
        /// </summary>
        public string fac_number { get; set; }
        /// <summary>
        /// 类目编号
        /// </summary>
        public string category_number { get; set; }
        /// <summary>
        /// 类目名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 有图片情况下是否能点击
        /// </summary>
        public string is_show_image { get; set; }
        /// <summary>
        /// 配件数
        /// </summary>
        public string is_show_part { get; set; }
    }
}
