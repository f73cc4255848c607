namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// Plain row for a series spec listing; it has no change notice, so edits after binding do not
    /// refresh the view.
    /// </summary>
    public class DALDARASpecExtendModel
    {
        /// <summary>
        /// Display row number only.
        /// </summary>
        public int No { get; set; }
        /// <summary>
        /// 车型编号
        /// </summary>
        public string series_number { get; set; }
        /// <summary>
        /// 车型名称
        /// </summary>
        public string series_name { get; set; }
        /// <summary>
        /// 年代
        /// </summary>
        public string series_year { get; set; }
        /// <summary>
        /// 分组（中文）
        /// </summary>
        public string group_cn { get; set; }
        /// <summary>
        /// 分组编号
        /// </summary>
        public string grpid { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string brand_name { get; set; }
        /// <summary>
        /// 品牌编号
        /// </summary>
        public string brand_number { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string series_desc { get; set; }
        /// <summary>
        /// 规格编号
        /// </summary>
        public string label_number { get; set; }
        /// <summary>
        /// 规格名称（中文）
        /// </summary>
        public string label_cn { get; set; }
    }
}
