namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 取参数接口model
    /// </summary>
    public class RepairRuleJsonModel
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string parameter_name { get; set; }

        /// <summary>
        /// 语气内容
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string unit { get; set; }

        /// <summary>
        /// 参数类型
        /// </summary>
        public string parameter_type { get; set; }

        /// <summary>
        /// 参数类型名称
        /// </summary>
        public string parameter_typeName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string remark { get; set; }
    }
}
