namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Paged flow query; the dates are strings, so their format must match what the server expects.
    /// </summary>
    public  class CarBeanFlowCondition
    {
        /// <summary>
        /// 规则ID
        /// </summary>
        public string RuleId { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>

        public string StartDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>

        public string EndDate { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; }
    }
}
