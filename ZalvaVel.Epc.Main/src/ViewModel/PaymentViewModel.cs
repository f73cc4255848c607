/*
 * Holds the data a payment dialog binds to: the amount, the discount, order details and a payment
 * QR image. The constructor stores the amount, the discount and the payment-method flag, and
 * derives from that flag which of the two payment panels is visible. GetDimensionalCode turns a
 * link into the bound image on the UI dispatcher, so it can be called from a worker thread. Most
 * setters raise PropertyChanged so the view refreshes, but PayTitle and PayFlg do not notify.
 */
using System;
using ZalvaVel.Common.Views.Base;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;
using System.Windows.Media;


namespace ZalvaVel.Epc.Main.ViewModel
{
	public class PaymentViewModel:NotificationObject
	{
		public PaymentViewModel(decimal webChatAmount, decimal discount,int payFlg)
		{
			WebChatAmount = webChatAmount;
            DiscountMoney = discount;
            PayFlg = payFlg;
            // Both visibilities are computed once here, so a later change to PayFlg does not
            // update them. For example, payFlg 1 leaves WxPayVisible Collapsed and makes
            // AlipayVisible Visible. Any value other than 0 or 1 leaves both panels collapsed.
            WxPayVisible = PayFlg == 0 ? Visibility.Visible : Visibility.Collapsed ;
            AlipayVisible = PayFlg == 1 ? Visibility.Visible : Visibility.Collapsed;
		}

        private Visibility wxPayVisible = Visibility.Collapsed;
        /// <summary>
        /// 微信可见性
        /// </summary>
        public Visibility WxPayVisible
        {
            get { return wxPayVisible; }
            set { wxPayVisible = value; RaisePropertyChanged("WxPayVisible"); }
        }
        private Visibility alipayVisible = Visibility.Collapsed;
        /// <summary>
        ///支付宝可见性
        /// </summary>
        public Visibility AlipayVisible
        {
            get { return alipayVisible; }
            set { alipayVisible = value; RaisePropertyChanged("AlipayVisible"); }
        }

		public string PayTitle
		{
			get;set;
		}
        /// <summary>
        /// 支付方式,0微信，1支付宝
        /// </summary>
        public int PayFlg
        {
            get;
            set;
        }
		private decimal _webChatAmount;
		/// <summary>
		/// 微信支付金额
		/// </summary>
		public decimal WebChatAmount
		{
			get { return _webChatAmount; }
			set
			{
				_webChatAmount = value;
				RaisePropertyChanged("WebChatAmount");
			}
		}

		private ImageSource _displayImage;
		public ImageSource DisplayImage
		{
			get { return _displayImage; }
			set { _displayImage = value;
			RaisePropertyChanged("DisplayImage");
			}
		}
		public void GetDimensionalCode(string ALink)
		{
			// Invoke runs the delegate synchronously on the UI thread, so the ImageSource is
			// created on the thread that owns the bound controls, and the method returns only
			// after DisplayImage is set.
			CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
			{
				DisplayImage = CommonBase.CreateDimensionalCode(ALink);
			}));

		}

        /// <summary>
        /// The field initializer captures the time at which the view model is constructed, not the
        /// time of a later click, unless the setter is called.
        /// </summary>
        private DateTime _nowDateTime = DateTime.Now;
        /// <summary>
        /// 点击支付时间
        /// </summary>
        public DateTime NowDateTime
        {
            get { return _nowDateTime; }
            set { _nowDateTime = value; RaisePropertyChanged("NowDateTime"); }
        }
        /// <summary>
        /// The placeholder "未生成" (not generated) is shown until a real bill code is assigned.
        /// </summary>
        private string _billCode = "未生成";
        /// <summary>
        /// 订单ID
        /// </summary>
        public string BillCode
        {
            get { return _billCode; }
            set { _billCode = value; RaisePropertyChanged("BillCode"); }
        }
        private string itemName = "EPC服务付费";
        /// <summary>
        /// 条目名
        /// </summary>
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; RaisePropertyChanged("ItemName"); }
        }

        private decimal _DiscountMoney;
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal DiscountMoney
        {
            get { return _DiscountMoney; }
            set
            {
                // Assigning the same amount again raises no notification.
                if (_DiscountMoney == value) return;
                _DiscountMoney = value;
                RaisePropertyChanged("DiscountMoney");
            }
        }
	}
}
