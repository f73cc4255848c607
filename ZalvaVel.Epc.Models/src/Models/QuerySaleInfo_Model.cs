namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 销售单详情
    /// </summary>
    public class QuerySaleInfo_Model
    {
        public string package_name { get; set; }
        public string fac_brand_name { get; set; }
        /// <summary>
        /// amount, prices and the creation time are strings. Parse them before computing or
        /// sorting.
        /// </summary>
        public string amount { get; set; }
        public string prices { get; set; }
        public string create_times { get; set; }
    }
}
