namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class RulesModel
    {
        /// <summary>
        /// 规则名称
        /// </summary>
        public string RuleName { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// 累计使用次数
        /// </summary>
        public string UseCount { get; set; }
        /// <summary>
        /// 已消耗的点
        /// </summary>
        public string ConsumeAmount { get; set; }
    }
}
