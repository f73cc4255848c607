namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 授权销售明细
    /// </summary>
    public class SaleItemExtend
    {
        public string ItemName { get; set; }
        public string ItemUnitName { get; set; }
        public int Amount { get; set; }
        public decimal SalePrice { get; set; }
        /// <summary>
        /// TotalMoney is stored, not computed. For example, 3 × 12.50 = 37.50 must be set by
        /// whoever fills it.
        /// </summary>
        public decimal TotalMoney { get; set; }
    }
}
