namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 分享查询条件
    /// </summary>
    public class QueryShareCondition
    {
        /// <summary>
        /// 0 采购 1 销售
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Day is an int that defaults to 0. Type is a string, so pass "0" or "1" as text.
        /// </summary>
        public int Day { get; set; }
        public int PageIndex { get; set; }
        public string PartInfo { get; set; }
        public string SupplierInfo { get; set; }
    }
}
