using System;
using System.Windows.Media;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.SelfSale.ViewModel
{
    /// <summary>
    /// What the pay window shows: the amount, the pay sheet number and its QR code. BillCode stays
    /// empty until a pay sheet is known, so nothing is polled or reset before that.
    /// </summary>
    public class EpcPayViewModel : NotificationObject
    {
        public EpcPayViewModel(decimal amount, int payFlg)
        {
            WebChatAmount = amount;
            PayFlg = payFlg;
        }

        /// <summary>
        /// 支付方式,0微信，1支付宝
        /// </summary>
        public int PayFlg { get; set; }

        private decimal webChatAmount;
        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal WebChatAmount
        {
            get { return webChatAmount; }
            set
            {
                webChatAmount = value;
                RaisePropertyChanged("WebChatAmount");
            }
        }

        private string billCode;
        /// <summary>
        /// 支付单号
        /// </summary>
        public string BillCode
        {
            get { return billCode; }
            set
            {
                billCode = value;
                RaisePropertyChanged("BillCode");
            }
        }

        private ImageSource displayImage;
        public ImageSource DisplayImage
        {
            get { return displayImage; }
            set
            {
                displayImage = value;
                RaisePropertyChanged("DisplayImage");
            }
        }

        /// <summary>
        /// Builds the QR image of the pay link on the UI thread.
        /// </summary>
        public void GetDimensionalCode(string ALink)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                DisplayImage = CommonBase.CreateDimensionalCode(ALink);
            }));
        }
    }
}
