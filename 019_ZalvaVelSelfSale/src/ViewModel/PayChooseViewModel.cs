using System;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.SelfSale.ViewModel
{
    /// <summary>
    /// Choice of payment for a self-sale order: WeChat or Alipay, and a six-character recommend
    /// code that the server may turn into a discount (querysharecodediscountmoney). The discount's
    /// business number goes with the pay sheet.
    /// </summary>
    public class PayChooseViewModel : NotificationObject
    {
        public PayChooseViewModel(decimal obliAmount)
        {
            PayPrice = obliAmount;
        }

        private decimal payPrice;
        public decimal PayPrice
        {
            get { return payPrice; }
            set
            {
                payPrice = value;
                RaisePropertyChanged("PayPrice");
                TotalMoney = PayPrice - DiscountMoney;
            }
        }

        private bool wxPay = true;
        /// <summary>
        /// True for WeChat, false for Alipay.
        /// </summary>
        public bool WxPay
        {
            get { return wxPay; }
            set
            {
                wxPay = value;
                RaisePropertyChanged("WxPay");
            }
        }

        private decimal discountMoney;
        public decimal DiscountMoney
        {
            get { return discountMoney; }
            set
            {
                discountMoney = value;
                RaisePropertyChanged("DiscountMoney");
                TotalMoney = PayPrice - DiscountMoney;
            }
        }

        private decimal totalMoney;
        /// <summary>
        /// 实际付款金额
        /// </summary>
        public decimal TotalMoney
        {
            get { return totalMoney; }
            set
            {
                totalMoney = value;
                RaisePropertyChanged("TotalMoney");
            }
        }

        private bool recommendError;
        /// <summary>
        /// The last code looked up gave no discount.
        /// </summary>
        public bool RecommendError
        {
            get { return recommendError; }
            set
            {
                recommendError = value;
                RaisePropertyChanged("RecommendError");
            }
        }

        private string recommendCode;
        /// <summary>
        /// A code is looked up once it has six characters.
        /// </summary>
        public string RecommendCode
        {
            get { return recommendCode; }
            set
            {
                recommendCode = value;
                RaisePropertyChanged("RecommendCode");
                if (value != null && value.Length == 6)
                {
                    Task.Factory.StartNew(GetRecommendCodeInfo);
                }
            }
        }

        public string DisscountBusinessNo { get; set; }

        private void GetRecommendCodeInfo()
        {
            try
            {
                ShareCodeDiscountReModel discount = BaseWcfDataLoader.Instance.QueryShareCodeDiscountMoney(new ShareCodedDiscountCondition() { ShareCode = RecommendCode, order_money = PayPrice.ToString() });
                decimal money;
                if (discount != null && decimal.TryParse(discount.DiscountMoney, NumberStyles.Number, CultureInfo.InvariantCulture, out money))
                {
                    DisscountBusinessNo = discount.Business_no;
                    DiscountMoney = money;
                    RecommendError = false;
                    return;
                }
                DisscountBusinessNo = null;
                DiscountMoney = decimal.Zero;
                RecommendError = true;
            }
            catch (Exception exception)
            {
                Logger.Error("GetRecommendCodeInfo", exception);
            }
        }
    }
}
