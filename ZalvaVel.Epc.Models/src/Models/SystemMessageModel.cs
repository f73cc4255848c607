namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// System notice pushed to the client; MessageType decides how MessageContent is handled.
    /// </summary>
    public class SystemMessageModel
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        public SystemMessageTypeEnum MessageType { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string MessageContent { get; set; }
    }
}
