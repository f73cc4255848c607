namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 系统用户(精简版)
    /// </summary>
    public class UserSimpleModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }             
        /// <summary>
        /// 手机号(公司编号)
        /// </summary>
        public string UserPhone { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string UserPassword { get; set; }       
        /// <summary>
        /// 姓名(公司名称)
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 用户角色
        /// </summary>
        public int UserRole { get; set; }       
        /// <summary>
        /// 用户角色名
        /// </summary>
        public string UserRoleName { get; set; }       
        /// <summary>
        /// 邮箱
        /// </summary>
        public string UserEmail { get; set; }       
        /// <summary>
        /// QQ
        /// </summary>
        public string UserQQ { get; set; }       
        /// <summary>
        /// 微信号
        /// </summary>
        public string UserWX { get; set; }       
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUser { get; set; }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// 注册时间
        /// </summary>
        public string RegisterTime { get; set; }
        /// <summary>
        /// 最后登录时间
        /// </summary>
        public string LastLoginTime { get; set; }   
    }
}
