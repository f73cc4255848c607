/*
 * Result object for binding a store: a numeric result code, the granted project code, company and
 * area identity, contacts, operating range, and connection data such as user id, password, server
 * URI and token. All members are plain auto-properties with no checks.
 */
namespace ZalvaVel.Infrastructure.Modules
{
    /// <summary>
    /// 绑定门店返回的结果
    /// </summary>
    public class StoreBandingResult
    {
        /// <summary>
        /// An int here, whereas the register result's Result is a string.
        /// </summary>
        public int Result { get; set; }
        /// <summary>
        /// 授权的项目
        /// 品牌/平台/竞拍/视窗/非标等
        /// 后续由服务器端授权并提供功能屏蔽
        /// </summary>
        public string ProjectCode { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string AreaCode { get; set; }
        public string AreaName { get; set; }
        public string ServerType { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string QQ { get; set; }
        public string OperatingRange { get; set; }
        public string Remark { get; set; }

        public string ukeyid { get; set; }
        public string UserId { get; set; }
        public string Pwd { get; set; }
        public string ServerUri { get; set; }
        public string Token { get; set; }
    }
}
