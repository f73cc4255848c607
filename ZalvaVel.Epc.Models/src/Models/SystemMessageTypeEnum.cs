namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 系统消息类型枚举
    /// </summary>
    public enum SystemMessageTypeEnum
    {
        /// <summary>
        /// 被挤下线
        /// </summary>
        BagLogin=101,
    }
}
