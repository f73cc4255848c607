namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Order line as read back with a sale number. TotalMoney is stored, not computed, so keep it
    /// consistent with SalePrice and Amount when editing; for example 2 units at 150.00 give
    /// 300.00. Duration is decimal, and dates are strings whose format comes from the service.
    /// </summary>
    public class LicenseRenewOrderExtend
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        public string SaleNo { get; set; }
        /// <summary>
        /// 品种代码
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 品种名
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 时长单位
        /// </summary>
        public string ItemUnit { get; set; }
        /// <summary>
        /// 时长名
        /// </summary>
        public string ItemUnitName { get; set; }
        /// <summary>
        /// 售价
        /// </summary>
        public decimal SalePrice { get; set; }
        /// <summary>
        /// 成本价
        /// </summary>
        public decimal CostPrice { get; set; }
        /// <summary>
        /// 时长
        /// </summary>
        public decimal Duration { get; set; }
        /// <summary>
        /// 金额小计
        /// </summary>
        public decimal TotalMoney { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Amount { get; set; }
        /// <summary>
        /// 试用天数
        /// </summary>
        public int TryoutDay { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        public string StartDate { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        public string EndDate { get; set; }
        /// <summary>
        /// 套餐类型
        /// </summary>
        public string ItemType { get; set; }
    }
}
