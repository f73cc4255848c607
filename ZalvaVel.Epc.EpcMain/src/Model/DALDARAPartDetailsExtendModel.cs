namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// Row describing a part's catalogue entry together with the fields needed to load its diagram
    /// image.
    /// </summary>
    public class DALDARAPartDetailsExtendModel : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        /// <summary>
        /// Row number for display; it is not a key into the data.
        /// </summary>
        public int No { get; set; }
        /// <summary>
        /// 厂家代码(DALDARA_Brand_Fac)
        /// </summary>
        public string fac_number { get; set; }
        /// <summary>
        /// 厂家名称(DALDARA_Brand_Fac)
        /// </summary>
        public string fac_name { get; set; }
        /// <summary>
        /// 零件编号(DALDARA_Part_MST)
        /// </summary>
        public string part_number { get; set; }
        /// <summary>
        /// 零件名称(DALDARA_Part_MST)
        /// </summary>
        public string part_name { get; set; }
        /// <summary>
        /// 零件分类索引(DALDARA_Part_MST)
        /// </summary>
        public string partgroup_id { get; set; }
        /// <summary>
        /// 零件分类名称(DALDARA_Part_MST)
        /// </summary>
        public string partgroup_name { get; set; }
        /// <summary>
        /// 零件备注(DALDARA_Part_Details)
        /// </summary>
        public string part_remark_1 { get; set; }
        /// <summary>
        /// 零件结构(DALDARA_Part_Details)
        /// </summary>
        public string detail_id { get; set; }
        /// <summary>
        /// 子系统ID
        /// </summary>
        public string subsys_id { get; set; }
        /// <summary>
        /// 子系统名称
        /// </summary>
        public string subsys_name { get; set; }
        /// <summary>
        /// 系统ID
        /// </summary>
        public string sys_id { get; set; }
        /// <summary>
        /// 系统名称
        /// </summary>
        public string sys_name { get; set; }
        /// <summary>
        /// 图片ID
        /// </summary>
        public string image_id { get; set; }
        /// <summary>
        /// 图中位置(DALDARA_Part_MST)
        /// </summary>
        public string pots_number { get; set; }
        /// <summary>
        /// 图号显示代码(DALDARA_Part_MST)
        /// </summary>
        public string image_dispcode { get; set; }
        /// <summary>
        /// 目标厂家
        /// </summary>
        public string facType { get; set; }
        public string brandNum { get; set; }

        /// <summary>
        /// A text flag, not a bool; its values are compared as strings.
        /// </summary>
        public string kit_flag { get; set; }
        
        #region  用于加载图片的属性
        /// <summary>
        /// 图片名称
        /// </summary>
        public string image_name { get; set; }
        /// <summary>
        /// 图片大小
        /// </summary>
        public long image_size { get; set; }
        /// <summary>
        /// 零件图ID
        /// </summary>
        public string image_number { get; set; }
        /// <summary>
        /// 图片页码
        /// </summary>
        public string page_number { get; set; }
        /// <summary>
        /// 零件系统(DALDARA_Part_MST)
        /// </summary>
        public string main_number { get; set; }
        /// <summary>
        /// 零件子系统(DALDARA_Part_MST)
        /// </summary>
        public string sub_number { get; set; }
        /// <summary>
        /// 零件模块(DALDARA_Part_MST)
        /// </summary>
        public string series_number { get; set; }
        #endregion

        /// <summary>
        /// Sets nothing, so every string property starts null.
        /// </summary>
        public DALDARAPartDetailsExtendModel()
        {

        }
    }
}
