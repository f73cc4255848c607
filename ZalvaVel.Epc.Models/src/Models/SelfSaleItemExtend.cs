using ZalvaVel.Epc.Models.Enum;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Product sold by the platform itself. Prices are decimal so money sums do not pick up binary
    /// rounding; MinCount is the smallest quantity that may be bought, and TrialDays is a whole
    /// number of days.
    /// </summary>
    public class SelfSaleItemExtend
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 产品类型
        /// </summary>
        public string ItemType { get; set; }
        /// <summary>
        /// 单位编码
        /// </summary>
        public string ItemUnit { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string ItemUnitName { get; set; }
        /// <summary>
        /// 成本价
        /// </summary>
        public decimal CostPrice { get; set; }
        /// <summary>
        /// 销售价
        /// </summary>
        public decimal SalePrice { get; set; }
        /// <summary>
        /// 最少数量(购买数量)
        /// </summary>
        public int MinCount { get; set; }
        /// <summary>
        /// 产品说明
        /// </summary>
        public string ItemRemark { get; set; }
        /// <summary>
        /// 试用天数
        /// </summary>
        public int TrialDays { get; set; }
    }
}
