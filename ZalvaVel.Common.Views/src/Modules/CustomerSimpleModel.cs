using System;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 用于输入提示
    /// </summary>
    public class CustomerSimpleModel
    {
        /// <summary>
        /// 客户Id
        /// </summary>
        public string CustomerId { get; set; }

        /// <summary>
        /// Setting CustomerName also overwrites DisplayItemText, so any custom display text must be
        /// assigned after the name.
        /// </summary>
        private string _CustomerName;

        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName
        {
            get { return _CustomerName; }
            set { 
                _CustomerName = value;
                DisplayItemText = value;
            }
        }

        /// <summary>
        /// 用于显示输入提示文本
        /// </summary>
        private string displayItemText;

        /// <summary>
        /// The value shown in input suggestions; it holds whatever was last assigned, either
        /// directly or through CustomerName.
        /// </summary>
        public string DisplayItemText
        {
            get { return displayItemText; }
            set { displayItemText = value; }
        }
        

        /// <summary>
        /// 客户名称拼音字母
        /// </summary>
        public string PinYin { get; set; }

        /// <summary>
        /// 付款方式
        /// </summary>
        public string PaymentType { get; set; }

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
        /// Returns the name so a control that falls back to ToString shows it; this yields null
        /// when no name has been set.
        /// </summary>
        public override string ToString()
        {
            return CustomerName;
        }


        /// <summary>
        /// 跟进人
        /// </summary>
        public string SalesMan { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact { get; set; }

        /// <summary>
        /// 逻辑客户ID
        /// </summary>
        public int LogicId { get; set; }

        /// <summary>
        /// 最大授信额度
        /// </summary>
        public decimal MaxCreditLine { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
    }
}
