/*
 * ResultCode and ResultValue are both plain strings with no checks.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 生成结果
    /// </summary>
    public class Model_GenerateMsg
    {
        public string ResultCode { get; set; }
        public string ResultValue { get; set; }
    }
}
