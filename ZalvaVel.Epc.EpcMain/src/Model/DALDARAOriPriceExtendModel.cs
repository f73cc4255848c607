namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// Plain original-part price row, with the manufacturer's own part number next to the catalogue
    /// number.
    /// </summary>
    public class DALDARAOriPriceExtendModel
    {
        public int No { get; set; }
        /// <summary>
        /// 厂家编号
        /// </summary>
        public string fac_number { get; set; }
        /// <summary>
        /// 厂家名称
        /// </summary>
        public string facbrand { get; set; }
        /// <summary>
        /// 零件编号
        /// </summary>
        public string part_number { get; set; }
        /// <summary>
        /// 零件名称（中文）
        /// </summary>
        public string part_name { get; set; }
        /// <summary>
        /// 采购价格1
        /// </summary>
        public string purchase_price { get; set; }
        /// <summary>
        /// 采购价格2
        /// </summary>
        public string purchase_price2 { get; set; }
        /// <summary>
        /// 调拨价格1
        /// </summary>
        public string sale_price { get; set; }
        /// <summary>
        /// 调拨价格2
        /// </summary>
        public string sale_price2 { get; set; }
        /// <summary>
        /// 厂家零件编号
        /// </summary>
        public string brand_partnumber { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string part_memo { get; set; }
        /// <summary>
        /// 规格编号
        /// </summary>
        public string label_number { get; set; }
        /// <summary>
        /// 规格名称
        /// </summary>
        public string label_cn { get; set; }
        /// <summary>
        /// 替代件ID
        /// </summary>
        public string image_flag { get; set; }
        /// <summary>
        /// 替代件ID
        /// </summary>
        public string real_flag { get; set; }
    }
}
