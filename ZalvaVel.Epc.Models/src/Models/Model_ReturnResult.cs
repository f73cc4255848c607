namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 联盟返回结果; ResultContent holds JSON text.
    /// </summary>
    public class Model_ReturnResult
    {
        public string ResultCode { get; set; }
        public string ResultMsg { get; set; }
        public string ResultContent { get; set; }
    }
}
