namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 服务端返回状态: Status "1" is success; Content carries the reply (text, packed text or JSON).
    /// </summary>
    public class ReturnStateModel
    {
        /// <summary>
        /// 状态, "1" 成功
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public dynamic Content { get; set; }
    }
}
