namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Credit business type, with a RuleId that CarBeanFlowCondition filters on.
    /// </summary>
    public  class CarBeanBusinessTypeModel
    {
        /// <summary>
        /// 规则ID      
        /// </summary>
        public string RuleId { get; set; }

        /// <summary>
        /// 业务名称
        /// </summary>
        public string RuleName { get; set; }

        /// <summary>
        ///  说明
        /// </summary>
        public string Remark { get; set; } 
    }
}
