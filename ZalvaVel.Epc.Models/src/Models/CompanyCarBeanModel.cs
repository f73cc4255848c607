namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Company credit summary row. CarBeanAmount is the balance as a string, so it must be parsed
    /// before comparison or totalling. TotalPage carries the total record count for paging rather
    /// than a page count, and is repeated on each row.
    /// </summary>
    public class CompanyCarBeanModel
    {
        /// <summary>
        /// 公司名
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 公司代码
        /// </summary>
        public string CompanyCode { get; set; }
        /// <summary>
        /// 区域代码
        /// </summary>
        public string AreaCode { get; set; }
        /// <summary>
        /// 项目代号
        /// </summary>
        public string ProjectCode { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string ContactName { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string ContactPhone { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        public string Salesman { get; set; }
        /// <summary>
        /// 销售人员名称
        /// </summary>
        public string SalesmanName { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string Operator { get; set; }
        /// <summary>
        /// 操作员名称
        /// </summary>
        public string OperatorName { get; set; }
        /// <summary>
        /// 客户端标识
        /// </summary>
        public string ClientId { get; set; }
        /// <summary>
        /// 用户标识
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 车豆余额
        /// </summary>
        public string CarBeanAmount { get; set; }
        /// <summary>
        /// 列表渠道
        /// </summary>
        public string AreaName { get; set; }
        /// <summary>
        /// 记录总数
        /// </summary>
        public int TotalPage { get; set; }
    }
}
