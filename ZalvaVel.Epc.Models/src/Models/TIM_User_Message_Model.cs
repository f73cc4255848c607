namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 即时通信消息实体
    /// 离线消息
    /// </summary>
    public class TIM_User_Message_Model
    {
        /// <summary>
        /// Record id of an offline message. send_times is a timestamp held as a string, so ordering
        /// by it as text only works while every value has the same length.
        /// </summary>
        public long id { get; set; }
        /// <summary>
        /// 发送人账号
        /// </summary>
        public string from_account { get; set; }
        /// <summary>
        /// 发送人昵称
        /// </summary>
        public string from_nike_name { get; set; }
        /// <summary>
        /// 接收人账号
        /// </summary>
        public string to_account { get; set; }
        /// <summary>
        /// 消息体
        /// </summary>
        public string msg_body { get; set; }
        /// <summary>
        /// 发送时间戳
        /// </summary>
        public string send_times { get; set; }
    }
}
