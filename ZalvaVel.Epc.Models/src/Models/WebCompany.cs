namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 引用于DBSvService的WebSvService
    /// </summary>
    public class WebCompany
    {
        /// <summary>
        /// 1:成功
        /// 2:失败
        /// </summary>
        public int Result { get; set; }
        /// <summary>
        /// 平台编码(同HttpContext.Current.Application["ProjectCode"]的值)
        /// </summary>
        public string ProjectCode { get; set; }

        /// <summary>
        /// 公司编号
        /// </summary>
        public string CompanyCode { get; set; }

        /// <summary>
        /// 已经引用的公司名
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 区域编码(AreaCode)
        /// 
        /// 
        /// 区域编码的组成部分：
        ///		主省编码：2位(这里是重点，多个省份同事引用系统时，容易混淆，所以以省份简略拼音开头，作为区域编码的主编码)
        ///		从省编码：2位(在主要编码的基础上，在加两位编码，多个省份引用时，只需要制定一致的编码即可)
        ///		市编码：  2位
        ///		区编码：  2位
        ///		组织编码：4位
        ///		
        ///		区域编码最后必须都是0，所以只有8位来存编码
        /// </summary>
        public string AreaCode { get; set; }

        /// <summary>
        /// 区域名称(对应登录页面的用户地区 如：字/j/b/a)
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// 服务类型 
        /// 1 CS版本
        /// 2 BS版本
        /// 3 Android
        /// 4 Phone
        /// 
        /// 多个类型以逗号隔开
        /// 如：1,3,6
        /// </summary>
        public string ServerType { get; set; }

        /// <summary>
        /// 公司联系人
        /// </summary>
        public string ContactName { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string ContactPhone { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { get; set; }

        /// <summary>
        /// 公司经营范围
        /// </summary>
        public string OperatingRange { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Kept as a plain string next to the account, password and token fields; nothing here
        /// checks its format.
        /// </summary>
        public string ukeyid { get; set; }

        /// <summary>
        /// 公司注册账户(用户名)
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 公司注册密码
        /// </summary>
        public string Pwd { get; set; }

        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerUri { get; set; }

        /// <summary>
        /// 认证标示
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// 1登录 2注册
        /// </summary>
        public int RegType { get; set; }

        /// <summary>
        /// 公司状态（00020001 试用 00020002 正式）
        /// </summary>
        public string CompanyStatus { get; set; }
        /// <summary>
        /// 确认状态(00200001未确认 00200002确认)
        /// </summary>
        public string ConfirmStatus { get; set; }

    }
}
