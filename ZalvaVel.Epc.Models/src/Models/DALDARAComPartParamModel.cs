namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 参数设置用model
    /// </summary>
    public class DALDARAComPartParamModel
    {
        /// <summary>
        /// 参数名
        /// </summary>
        public string param_name { get; set; }
    }
}
