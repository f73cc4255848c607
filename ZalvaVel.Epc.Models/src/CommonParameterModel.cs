namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// Carries one parameter record: its content, its type code and the readable name of that type.
    /// </summary>
    public class CommonParameterModel
    {
        /// <summary>
        /// 参数内容
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// 参数类型
        /// </summary>
        public string parameter_type { get; set; }

        /// <summary>
        /// 参数类型中文名
        /// </summary>
        public string parameter_type_name { get; set; }
    }
}
