namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// Plain property holder with no validation; every value starts null and is stored exactly as
    /// assigned, so callers must check before use.
    /// </summary>
    public class ZalvavelBeanBaseInfoModel
    {
        /// <summary>
        /// 卡豆用户连接URL
        /// </summary>
        public string ZalvavelBeanUrl { get; set; }

        /// <summary>
        /// 卡豆用户ID
        /// </summary>
        public string ZalvavelBeanUserId { get; set; }

        /// <summary>
        /// 卡豆用户电话
        /// </summary>
        public string ZalvavelBeanUserPhone { get; set; }

        /// <summary>
        /// 本地服务URL
        /// </summary>
        public string LocalServerUrl { get; set; }
    }
}
