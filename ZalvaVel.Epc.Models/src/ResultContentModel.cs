using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// Generic reply wrapper where ResultContent holds a further serialized payload as a string.
    /// </summary>
    public class ResultContentModel
    {
        /// <summary>
        /// 成功代码
        /// </summary>
        public string ResultCode { get; set; }

        /// <summary>
        /// 成功消息
        /// </summary>
        public string ResultMsg { get; set; }

        /// <summary>
        /// 结果内容
        /// </summary>
        public string ResultContent { get; set; }
    }
}
