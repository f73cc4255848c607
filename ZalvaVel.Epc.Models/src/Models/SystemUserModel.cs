namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 系统用户实体(精简版)
    /// </summary>
    public class SystemUserModel
    {
        /// <summary>
        /// 系统用户ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 系统用户户昵称
        /// </summary>
        public string NikeName { get; set; }
        /// <summary>
        /// 系统用户邮箱
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 系统用户户手机
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 系统用户户QQ
        /// </summary>
        public string QQ { get; set; }
        /// <summary>
        /// 系统用户微信
        /// </summary>
        public string WeiXin { get; set; }
    }
}
