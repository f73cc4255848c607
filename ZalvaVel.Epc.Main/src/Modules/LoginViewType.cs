namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// 登录方式, sent as the login type (0 is Login's default; 1 and 2 are ThirdLoginWindow's WeChat and QQ)
    /// </summary>
    public enum LoginViewType
    {
        UserNamePassWordLogin = 0,
        WechatLogin = 1,
        QQLogin = 2,
    }
}
