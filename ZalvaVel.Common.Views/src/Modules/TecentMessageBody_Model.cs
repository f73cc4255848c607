namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 定向消息，如行情报价、增加客户发的消息
    /// </summary>
    public class SpecialMessageModel
    {
        /// <summary>
        /// Old类型：1、行情报价，2、会员积分异动
        /// </summary>
        public string message_type { get; set; }

        /// <summary>
        /// 定向参数
        /// </summary>
        public string special_value { get; set; }

        /// <summary>
        /// 配件编码
        /// </summary>
        public string part_no { get; set; }
    }

    /// <summary>
    /// 腾讯消息体
    /// </summary>
    public class TIMMessage_Model
    {
        /// <summary>
        /// Old类型：1、行情报价，2、会员积分异动
        /// </summary>
        public string message_type { get; set; }

        /// <summary>
        /// 定向参数
        /// </summary>
        public string special_value { get; set; }

        /// <summary>
        /// 配件编码
        /// </summary>
        public string part_no { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string msg_content { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string client { get; set; }

        /// <summary>
        /// 完成状态
        /// </summary>
        public string speical_status { get; set; }

        /// <summary>
        /// 是否同事的询价/报价
        /// </summary>
        public string client_area { get; set; }
    }
}
