namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// Wraps an incoming message with its type string, so a reader can check the type before it
    /// reads the content.
    /// </summary>
    public class MsgBodyModel
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        public string MsgType { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public MsgBodyContentModel MsgContent { get; set; }
    }
}
