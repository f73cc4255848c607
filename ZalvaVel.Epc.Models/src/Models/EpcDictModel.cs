namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// EPC的字典转换类
    /// </summary>
    public class EpcDictModel
    {
        /// <summary>
        /// 字典类型
        /// </summary>
        public string GroupCode { get; set; }
        /// <summary>
        /// 字典名
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 字典代码
        /// </summary>
        public string DictCode { get; set; }
        /// <summary>
        /// 字典值
        /// </summary>
        public string DictName { get; set; }
    }
}
