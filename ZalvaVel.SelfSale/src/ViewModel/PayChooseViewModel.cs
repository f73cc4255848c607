/*
 * Holds the payment choice for a self-sale order: the price, the payment-method flag, a referral
 * code and the discount that code yields. TotalMoney is kept equal to PayPrice minus DiscountMoney
 * by recomputing it in both of those setters. Entering a six-character RecommendCode starts a
 * background lookup of the discount for the current price. While the lookup runs, the input is
 * disabled. A hit sets the discount and business number and shows the message. A null reply shows
 * the error state and zeroes the discount.
 */
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace ZalvaVel.SelfSale.ViewModel
{
    /// <summary>
    /// 支付VM
    /// </summary>
    public class PayChooseViewModel : NotificationObject
    {
        private decimal payPrice;
        /// <summary>
        /// The WeChat option is selected by default.
        /// </summary>
        private bool wxPay = true;
        private bool _RecommendError;
        private Visibility _RecommendMsgVisible = Visibility.Collapsed;
        private bool _RecommendIsEnabled = true;

   
        /// <summary>
        /// This field has no initializer, so it defaults to Visibility.Visible, the zero value of
        /// the enum.
        /// </summary>
        private Visibility _IsDiscountVisible;
        private decimal _DiscountMoney;
        private decimal _TotalMoney;
        private string _RecommendCode;

        public PayChooseViewModel(decimal obliAmount)
        {
            PayPrice = obliAmount;

        }

      
        public decimal PayPrice
        {
            get { return payPrice; }
            set
            {
                payPrice = value;
                RaisePropertyChanged("PayPrice");
                // Setting PayPrice always recomputes the total. For example, PayPrice 100 with
                // DiscountMoney 15 gives TotalMoney 85.
                TotalMoney = PayPrice - DiscountMoney;
            }
        }

        public bool WxPay
        {
            get { return wxPay; }
            set
            {
                wxPay = value;
                RaisePropertyChanged("WxPay");
            }
        }

        public Visibility RecommendMsgVisible
        {
            get { return _RecommendMsgVisible; }
            set
            {
                if (_RecommendMsgVisible == value) return;
                _RecommendMsgVisible = value;
                RaisePropertyChanged("RecommendMsgVisible");
            }
        }
  
        public bool RecommendError
        {
            get { return _RecommendError; }
            set
            {
                if (_RecommendError == value) return;
                _RecommendError = value;
                RaisePropertyChanged("RecommendError");
            }
        }
        /// <summary>
        /// 是否显示优惠信息
        /// </summary>
        public Visibility IsDiscountVisible
        {
            get { return _IsDiscountVisible; }
            set
            {
                if (_IsDiscountVisible == value) return;
                _IsDiscountVisible = value;
                RaisePropertyChanged("IsDiscountVisible");
            }
        }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal DiscountMoney
        {
            get { return _DiscountMoney; }
            set
            {
                // An unchanged discount returns early, so TotalMoney is not recomputed and no
                // notification fires.
                if (_DiscountMoney == value) return;
                _DiscountMoney = value;
                RaisePropertyChanged("DiscountMoney");
                // A discount larger than the price yields a negative total, for example 10 − 15 =
                // −5; nothing here clamps it.
                TotalMoney = PayPrice - DiscountMoney;
            }
        }
        /// <summary>
        /// 实际付款金额
        /// </summary>
        public decimal TotalMoney
        {
            get { return _TotalMoney; }
            set
            {
                if (_TotalMoney == value) return;
                _TotalMoney = value;
                RaisePropertyChanged("TotalMoney");
            }
        }
        public string RecommendCode
        {
            get { return _RecommendCode; }
            set
            {
                if (_RecommendCode == value) return;
                _RecommendCode = value;
                RaisePropertyChanged("RecommendCode");
                // Every distinct change triggers the lookup check, so typing one character at a
                // time reaches the lookup only when the text becomes exactly six characters long.
                GetRecommendCodeInfo();
            }
        }

        public bool RecommendIsEnabled
        {
            get { return _RecommendIsEnabled; }
            set
            {
                if (_RecommendIsEnabled == value) return;
                _RecommendIsEnabled = value;
                RaisePropertyChanged("RecommendIsEnabled");
            }
        }

        public string DisscountBusinessNo { get; set; }

        private void GetRecommendCodeInfo()
        {
            // For example, "12345" and "1234567" do nothing, while "123456" starts the query.
            if (RecommendCode.Length != 6) return;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The visible state is reset before the call, and the input is disabled until
                    // the finally block turns it back on, even after an exception.
                    RecommendMsgVisible = Visibility.Collapsed;
                    RecommendError = false;
                    RecommendIsEnabled = false;
                    // The order amount sent is PayPrice as it stands at that moment, converted to
                    // text, not the discounted TotalMoney.
                    var dataModels = BaseWcfDataLoader.Instance.QueryShareCodeDiscountMoney(new ShareCodedDiscountCondition() { ShareCode = RecommendCode, order_money = PayPrice.ToString() });
                    if (dataModels != null)
                    {
                        try
                        {
                            // The discount arrives in a form that needs Convert.ToDecimal. If the
                            // conversion fails, the discount becomes zero and the message stays
                            // hidden with no error flag. The return then skips the not-found path
                            // below.
                            DiscountMoney = Convert.ToDecimal(dataModels.DiscountMoney);
                            DisscountBusinessNo = dataModels.Business_no;
                            RecommendMsgVisible = Visibility.Visible;
                        }
                        catch (Exception exception)
                        {
                            DiscountMoney = decimal.Zero;
                            Logger.Error("GetRecommendCodeInfo Convert", exception);
                        }
                        return;
                    }
                    // A null reply counts as not found: the message is shown, the error flag is
                    // raised and any earlier discount is cleared.
                    RecommendMsgVisible = Visibility.Visible;
                    RecommendError = true;
                    DiscountMoney = decimal.Zero;
                }
                catch (Exception exception)
                {
                    // Any other failure is only logged, which leaves the message hidden and the
                    // error flag false.
                    Logger.Error("GetRecommendCodeInfo", exception);
                }
                finally
                {
                    RecommendIsEnabled = true;
                }
            });
        }
    }
}
