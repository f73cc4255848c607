/*
 * Holds what a payment window displays: the amount, the current time, a bill number, an item name
 * and an image built from a link. The constructor uses PayFlg to choose which payment panel is
 * visible. GetDimensionalCode sets DisplayImage on the UI dispatcher from the link it is given.
 * Each property setter with a backing field raises its change notification even when the value is
 * unchanged.
 */
using ZalvaVel.Common.Views.Base;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Windows;
using System.Windows.Media;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class CarBeanPaymentViewModel : NotificationObject
    {
        private Visibility wxPayVisible = Visibility.Collapsed;
        private Visibility alipayVisible = Visibility.Collapsed;
        private decimal _WebChatAmount;
        private ImageSource _DisplayImage;
        /// <summary>
        /// Captured once when the view model is built. It does not advance unless NowDateTime is
        /// set again.
        /// </summary>
        private DateTime _NowDateTime = DateTime.Now;
        /// <summary>
        /// Placeholder text shown until a bill number is assigned.
        /// </summary>
        private string _BillCode = "未生成";
        private string itemName = "EPC服务付费";

        public CarBeanPaymentViewModel(decimal webChatAmount, int payFlg)
        {
            this.WebChatAmount = webChatAmount;
            this.PayFlg = payFlg;

            // PayFlg 0 shows only the WeChat panel, 1 shows only the Alipay panel, and any other
            // value hides both.
            if (PayFlg == 0)
            {
                this.WxPayVisible = Visibility.Visible;
                this.AlipayVisible = Visibility.Collapsed;
            }
            else
            {
                this.WxPayVisible = Visibility.Collapsed;
                this.AlipayVisible = PayFlg == 1 ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 微信支付可见性
        /// </summary>
        public Visibility WxPayVisible
        {
            get { return wxPayVisible; }
            set
            {
                wxPayVisible = value;
                RaisePropertyChanged("WxPayVisible");
            }
        }

        /// <summary>
        /// 支付宝支付可见性
        /// </summary>
        public Visibility AlipayVisible
        {
            get { return alipayVisible; }
            set
            {
                alipayVisible = value;
                RaisePropertyChanged("AlipayVisible");
            }
        }

        /// <summary>
        /// A plain auto-property with no change notification, so changes made after the view binds
        /// are not announced.
        /// </summary>
        public String PayTitle { get; set; }

        /// <summary>
        /// Read only by the constructor, so changing it later does not change which panel is
        /// visible.
        /// </summary>
        public int PayFlg { get; set; }

        /// <summary>
        /// 微信支付金额
        /// </summary>
        public decimal WebChatAmount
        {
            get
            {
                return this._WebChatAmount;
            }
            set
            {
                this._WebChatAmount = value;
                RaisePropertyChanged("WebChatAmount");
            }
        }

        public ImageSource DisplayImage
        {
            get
            {
                return this._DisplayImage;
            }
            set
            {
                this._DisplayImage = value;
                RaisePropertyChanged("DisplayImage");
            }
        }

        /// <summary>
        /// 当前时间
        /// </summary>
        public DateTime NowDateTime
        {
            get
            {
                return this._NowDateTime;
            }
            set
            {
                this._NowDateTime = value;
                RaisePropertyChanged("NowDateTime");
            }
        }

        /// <summary>
        /// 交易单号
        /// </summary>
        public string BillCode
        {
            get
            {
                return this._BillCode;
            }
            set
            {
                this._BillCode = value;
                RaisePropertyChanged("BillCode");
            }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName
        {
            get
            {
                return itemName;
            }
            set
            {
                this.itemName = value;
                RaisePropertyChanged("ItemName");
            }
        }

        public void GetDimensionalCode(string ALink)
        {
            // Invoke runs synchronously on the UI dispatcher. The caller waits until
            // CommonBase.CreateDimensionalCode has built the image, and the bound DisplayImage
            // changes on the UI thread.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                this.DisplayImage = CommonBase.CreateDimensionalCode(ALink);
            }));
        }

    }

}
