namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 明细
    /// </summary>
    public class CarBeanFlowDetailsModel
    {
        /// <summary>
        /// Row number for display, kept apart from BusinessNo. Amount, SurplusAmount and CreateTime
        /// are strings, so any sums or sorting must parse them first.
        /// </summary>
        public int No { get; set; }
        /// <summary>
        /// 交易号
        /// </summary>
        public string BusinessNo { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 公司名
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 规则ID
        /// </summary>
        public string RuleId { get; set; }
        /// <summary>
        /// 规则名称
        /// </summary>
        public string RuleName { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public string Amount { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string Reason { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        public string SurplusAmount { get; set; }
        /// <summary>
        /// 来自渠道
        /// </summary>
        public string AreaName { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 明细总数
        /// </summary>
        public int TotalPage { get; set; }
    }
}
