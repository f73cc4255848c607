/*
 * Backs a payment-choice screen for a package sale identified by SaleNo. GetSaleInfo loads the
 * sale's display fields and amount from the data loader. CreatePayNo then requests a payment order
 * for the sale using the method chosen by WxPay, unpacks a nested JSON reply and keeps the pay
 * number and QR code link. Both methods report problems through TopMessage warnings and return
 * false, so callers should check the result before using PayNo or PayQRcodeUrl.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Enum;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.ViewModel;
using Newtonsoft.Json;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class PurchasePackagePayChooiseViewModel : NotificationObject
    {
        public PurchasePackagePayChooiseViewModel(string saleNo)
        {
            SaleNo = saleNo;
        }

        /// <summary>
        /// Defaults to true, so the first of the two payment types is requested unless the user
        /// switches.
        /// </summary>
        bool _WxPay = true;

        public bool WxPay
        {
            get { return _WxPay; }
            set
            {
                if (_WxPay == value)
                    return;
                _WxPay = value;
                RaisePropertyChanged("WxPay");
            }
        }

        decimal _PayAmount;
        public decimal PayAmount
        {
            get { return _PayAmount; }
            set
            {
                if (_PayAmount == value)
                    return;
                _PayAmount = value;
                RaisePropertyChanged("PayAmount");
            }
        }

        /// <summary>
        /// PayNo and PayQRcodeUrl raise no change notification. CreatePayNo sets them, and they are
        /// read after it returns.
        /// </summary>
        public string PayNo { get; set; }

        public string PayQRcodeUrl { get; set; }

        string _SaleNo;

        public string SaleNo
        {
            get { return _SaleNo; }
            set
            {
                if (_SaleNo == value)
                    return;
                _SaleNo = value;
                RaisePropertyChanged("SaleNo");
            }
        }

        string _PackageName;

        public string PackageName
        {
            get { return _PackageName; }
            set
            {
                if (_PackageName == value)
                    return;
                _PackageName = value;
                RaisePropertyChanged("PackageName");
            }
        }

        string _BrandName;

        public string BrandName
        {
            get { return _BrandName; }
            set
            {
                if (_BrandName == value)
                    return;
                _BrandName = value;
                RaisePropertyChanged("BrandName");
            }
        }

        string _Amount;

        public string Amount
        {
            get { return _Amount; }
            set
            {
                if (_Amount == value)
                    return;
                _Amount = value;
                RaisePropertyChanged("Amount");
            }
        }

        string _CreateTime;

        public string CreateTime
        {
            get { return _CreateTime; }
            set
            {
                if (_CreateTime == value)
                    return;
                _CreateTime = value;
                RaisePropertyChanged("CreateTime");
            }
        }

        public bool CreatePayNo()
        {
            if (!string.IsNullOrEmpty(SaleNo))
            {
                // res is dynamic, so PayNo and PayQRcodeUrl are looked up on it at run time. WxPay
                // picks between the two PaymentTypeEnum names, which are sent as strings.
                dynamic res = BaseWcfDataLoader.Instance.CreatePurchaseOrderVelviVio(SaleNo, WxPay ? PaymentTypeEnum.微支付.ToString() : PaymentTypeEnum.支付宝.ToString(), "");

                if (res != null)
                {
                    // PayNo is stored before the reply is checked, so it keeps the new value even
                    // when this method returns false.
                    PayNo = res.PayNo;
                    string ret = res.PayQRcodeUrl;
                    bool Isok = true;
                    if (!string.IsNullOrWhiteSpace(ret))
                    {
                        // The service field holds JSON, not a link. The outer object must carry
                        // resp_code 000000, its sumpay_qrcode_pay_response is JSON again, and only
                        // that inner code_url becomes PayQRcodeUrl. Any missing layer sets Isok to
                        // false, and malformed JSON throws out of this method.
                        VelviVioPaymentRltJsonModel jm = JsonConvert.DeserializeObject<VelviVioPaymentRltJsonModel>(ret);
                        if (jm!=null&&jm.resp_code == "000000")
                        {
                            VelviVioPaymentOrderJsonModel fm = JsonConvert.DeserializeObject<VelviVioPaymentOrderJsonModel>(jm.sumpay_qrcode_pay_response);
                            if (fm != null)
                            {
                                if (!string.IsNullOrWhiteSpace(fm.code_url))
                                {
                                    PayNo = res.PayNo;
                                    PayQRcodeUrl = fm.code_url;
                                }
                                else
                                    Isok = false;
                            }
                            else
                                Isok = false;
                        }
                        else
                            Isok = false;
                    }
                    else
                        Isok = false;

                    if (!Isok)
                    {
                        TopMessage.Warn("生成支付单失败.");
                        return false;
                    }
                    else
                        return true;
                }
                else
                    TopMessage.Warn("支付单生成失败");
            }
            else
                TopMessage.Warn("销售单生成失败");
            return false;
        }


        public bool GetSaleInfo()
        {
            // Copies the sale's fields as strings for display. Only prices is converted.
            var data = BaseWcfDataLoader.Instance.QuerySaleOrderInfo(SaleNo);
            if (data != null)
            {
                PackageName = data.package_name;
                BrandName = data.fac_brand_name;
                Amount = data.amount;
                CreateTime = data.create_times;
                var pa = 0M;
                // TryParse uses the current culture, and an unparsable or empty price leaves 0.
                // For example, "12.50" gives 12.50 but "abc" gives 0, and the method still returns
                // true.
                decimal.TryParse(data.prices, out pa);
                PayAmount = pa;

                return true;
            }
            else
                TopMessage.Warn("未获取到销售单详情");
            return false;
        }
    }
}
