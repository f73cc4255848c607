namespace ZalvaVel.Infrastructure.Modules
{
    /// <summary>
    /// 经销商注册后的返回结果
    /// </summary>
    public class StoreRegisterResult
    {
        /// <summary>
        /// 账户注册是否成功！
        /// -1 处理错误
        ///  0 位置错误(未选择地区,或地区不负责当前店铺的接待)
        ///  1 注册成功
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 经销商的ID
        /// 被授权者（如不是经济单位登录，则登录门店后该值为NULL）
        /// </summary>
        public string StoreId { get; set; }

        /// <summary>
        /// 门店管理的URL
        /// </summary>
        public string WebUri { get; set; }
    }
}
