using System.ComponentModel;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// One fault entry, the faulty system and its description.
    /// </summary>
    public class FaultJsonModel
    {
        /// <summary>
        /// 故障部位名称
        /// </summary>
        public string systemName { get; set; }

        /// <summary>
        /// 故障描述
        /// </summary>
        public string description { get; set; }
    }

    /// <summary>
    /// DefaultValue("-1") only informs serializers and designers; a new instance still has a null
    /// ResultCode.
    /// </summary>
    public class UserOperateResult
    {
        /// <summary>
        /// 结果代码
        /// </summary>
        [DefaultValue("-1")]
        public string ResultCode { get; set; }

        /// <summary>
        /// 结果消息
        /// </summary>
        public string ResultMsg { get; set; }

        /// <summary>
        /// 特殊返回内容
        /// </summary>
        public string SpecialReturn { get; set; }
    }
}
