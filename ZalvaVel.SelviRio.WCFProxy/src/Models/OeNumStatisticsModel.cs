namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// OE 报价统计信息
    /// </summary>
    public class OeNumStatisticsModel
    {
        /// <summary>
        /// 月报价数量
        /// </summary>
        public int monthNum { get; set; }
        /// <summary>
        /// 供应商数量
        /// </summary>
        public int supplierNum { get; set; }
        /// <summary>
        /// 今日报价数量
        /// </summary>
        public int todayNum { get; set; }
        /// <summary>
        /// 年报价数量
        /// </summary>
        public int yearNum { get; set; }
        /// <summary>
        /// 最低报价
        /// </summary>
        public decimal minPrice { get; set; }
    }
}
