namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 获取公司授权码参数
    /// </summary>
    public class GenerateLincensCompayModel
    {
        /// <summary>
        /// 公司代码
        /// </summary>
        public string companyCode { get; set; }
		
        /// <summary>
        /// 项目代码
        /// </summary>
        public string projectCode { get; set; }
		
        /// <summary>
        /// 地区代码
        /// </summary>
        public string areaCode { get; set; }
		
        /// <summary>
        /// 授权码
        /// </summary>
        public string licenseCode { get; set; }
    }
}
