namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 新增数据服务，数据服务列表扩展Model
    /// </summary>
    public class LicenseDetailExtend
    {
        /// <summary>
        /// 品种名
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 时长名
        /// </summary>
        public string ItemUnitName { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Amount { get; set; }
        /// <summary>
        /// 售出价格
        /// </summary>
        public decimal SalePrice { get; set; }
        /// <summary>
        /// 截止日期
        /// </summary>
        public string EndDate { get; set; }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// 警告
        /// </summary>
        public int WarnFlg { get; set; }
    }
}
