/*
 * Part detail rows and lookup keys. HorPartDetailsExtendModel is a bindable detail row whose only
 * notifying member is ItemVisible. HorPartKitExtendModel is a plain kit row, and
 * HorPartDetailsModel bundles four identifying strings for one part.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class HorPartDetailsExtendModel:NotificationObject
    {
        /// <summary>
        /// Flag columns such as image_flag, real_flag, desc_flag and kit_flag are strings whose
        /// values are not interpreted here; detail_id is a long.
        /// </summary>
        public int No { get; set; }
        public string fac_type { get; set; }  
        public string fac_number { get; set; }
        public string fac_name { get; set; }
        public string brand_number { get; set; }
        public string brand_name { get; set; }
        public string part_number { get; set; }
        public string part_name { get; set; }
        public string partgroup_id { get; set; }
        public string partgroup_name { get; set; }
        public string part_remark_1 { get; set; }
        public string part_remark_2 { get; set; }
        public string image_flag { get; set; }
        public string real_flag { get; set; }
        public string desc_flag { get; set; }
        public string flag { get; set; }
        public string kit_flag { get; set; }    
        public bool IsEnableState { get; set; }
        public long detail_id { get; set; }
        /// <summary>
        /// Visibility's zero value is Visible, so each row shows until ItemVisible is set; it is
        /// the only property whose change refreshes the view.
        /// </summary>
        private Visibility itemVisible;
        /// <summary>
        /// Item是否可见
        /// </summary>
        public Visibility ItemVisible
        {
            get { return itemVisible; }
            set {
                itemVisible = value;
                RaisePropertyChanged("ItemVisible");
            }
        }
    }

    /// <summary>
    /// Same price and brand_partnumber columns as HorOriPriceExtendModel but without the label
    /// columns, plus fac_type, and with no notification.
    /// </summary>
    public class HorPartKitExtendModel
    {
        public int No { get; set; }
        public string fac_number { get; set; }
        public string facbrand { get; set; }
        public string part_number { get; set; }
        public string part_name { get; set; }
        public string purchase_price { get; set; }
        public string purchase_price2 { get; set; }
        public string sale_price { get; set; }
        public string sale_price2 { get; set; }
        public string brand_partnumber { get; set; }
        public string part_memo { get; set; }
        public string fac_type { get; set; }
        public string image_flag { get; set; }
        public string real_flag { get; set; }
    }

    public class HorPartDetailsModel
    {
        /// <summary>
        /// 系统ID
        /// </summary>
        public string FacNum { get; set; }
        /// <summary>
        /// 配件Number
        /// </summary>
        public string PartNum { get; set; }
        /// <summary>
        /// 厂牌
        /// </summary>
        public string FacType { get; set; }

        public string BrandNum { get; set; }
    }
}
