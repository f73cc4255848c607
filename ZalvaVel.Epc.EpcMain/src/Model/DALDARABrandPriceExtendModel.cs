namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// Plain brand price row with the same fields as the brand replacement row, all prices as text.
    /// </summary>
    public class DALDARABrandPriceExtendModel
    {
        /// <summary>
        /// Display row number only.
        /// </summary>
        public int No { get; set; }
        /// <summary>
        /// 零件编号
        /// </summary>
        public string part_number { get; set; }
        /// <summary>
        /// 零件名称（中文）
        /// </summary>
        public string part_name { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string part_memo { get; set; }
        /// <summary>
        /// 平台经销商价
        /// </summary>
        public string agency_price { get; set; }
        /// <summary>
        /// 采购价格2
        /// </summary>
        public string purchase_price2 { get; set; }
        /// <summary>
        /// 调拨价格2
        /// </summary>
        public string sale_price2 { get; set; }
        /// <summary>
        /// 替代件ID
        /// </summary>
        public string real_flag { get; set; }
        /// <summary>
        /// 规格编号
        /// </summary>
        public string label_number { get; set; }
        /// <summary>
        /// 规格名称
        /// </summary>
        public string label_cn { get; set; }
        /// <summary>
        /// 厂家编号
        /// </summary>
        public string fac_number { get; set; }
    }
}
