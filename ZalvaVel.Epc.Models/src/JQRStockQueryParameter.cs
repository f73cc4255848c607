namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 精泉云库存查询请求参数
    /// </summary>
    public class JQRStockQueryParameter
    {
        /// <summary>
        /// Request for a stock lookup by OE number, city and quality, returned in pages.
        /// </summary>
        public string search_oe { get; set; }

        public string search_city { get; set; }

        public string search_quality { get; set; }

        /// <summary>
        /// page_size and page_number choose the slice of results; both are plain ints with no
        /// checks here.
        /// </summary>
        public int page_size { get; set; }

        public int page_number { get; set; }

        /// <summary>
        /// 1 只查询有库存 0 查询所有
        /// </summary>
        public int has_stock { get; set; }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string sort_field { get; set; }

        /// <summary>
        /// 降序升序
        /// </summary>
        public string sort_order { get; set; }
    }
}
