using System;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// Supplier suggestion item; setting SupplierName also overwrites DisplayItemText, so custom
    /// display text must be assigned afterwards.
    /// </summary>
    public class SupplierSimpleModel
    {
        /// <summary>
        /// 供应商Id
        /// </summary>
        public string SupplierId { get; set; }

        private string _SupplierName;

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName
        {
            get { return _SupplierName; }
            set { 
                _SupplierName = value;
                DisplayItemText = value;
            }
        }

        /// <summary>
        /// 用于显示输入提示文本
        /// </summary>
        private string _DisplayItemText;

        public string DisplayItemText
        {
            get { return _DisplayItemText; }
            set { _DisplayItemText = value; }
        } 

        /// <summary>
        /// 供应商名称拼音字母
        /// </summary>
        public string PinYin { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { get; set; }

        /// <summary>
        /// 付款方式
        /// </summary>
        public string PaymentType { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 电话2
        /// </summary>
        public string Phone2 { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 手机2
        /// </summary>
        public string Mobile2 { get; set; }

        /// <summary>
        /// 类别
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Shows the supplier name in controls that fall back to ToString.
        /// </summary>
        public override string ToString()
        {
            return SupplierName;
        }
    }
}
