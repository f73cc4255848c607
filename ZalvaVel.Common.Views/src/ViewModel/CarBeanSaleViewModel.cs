/*
 * Drives a purchase screen for car-bean combos and package authorizations. Service data is loaded
 * on background tasks through BaseWcfDataLoader, and every change to a bound collection is
 * marshalled through CommonGlobal.Instance.UIDispatcher. The user picks a frequency, and
 * GetPackageInfo fills PackageList with that frequency's brands. Chosen brands are copied into
 * SelPackageList, and each add, remove or mode switch calls GetPrice, which recomputes the fees,
 * the discount tier and TotalPrice in either fixed-month or free-date mode. Validate then
 * GetCondition turn the selection into a purchase request, while CreatePayNo separately creates a
 * car-bean order and extracts its QR link. GetPrice reads CurInitaialModel for a non-empty
 * selection, so GetPackageInitialInfo must have loaded first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Enum;

using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;
using System.Windows.Input;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class CarBeanSaleViewModel : NotificationObject
    {
        /// <summary>
        /// Label used by SetSaleDiscountStr when the discount is 0 or 10, and the starting value of
        /// SaleDiscountStr.
        /// </summary>
        private const string NoDiscountStr = "无折扣";
        /// <summary>
        /// Creates the product list and the letter list, and wires the commands; RemoveBrandCmd
        /// hands the bound item straight to RemoveBrand.
        /// </summary>
        public CarBeanSaleViewModel()
        {
            this.CarBeanSaleSetModelList = new ObservableCollection<CarBeanSaleSetModel>();
            this.ManuList = new List<string>();

            this.RemoveBrandCmd = new DelegateCommand<PackageListModel>(RemoveBrand);

            this.OpenFixTimeCmd = new DelegateCommand(OpenFixTime);
            this.OpenFreeTimeCmd = new DelegateCommand(OpenFreeTime);
        }

        /// <summary>
        /// 车豆商品列表
        /// </summary>
        public ObservableCollection<CarBeanSaleSetModel> CarBeanSaleSetModelList { get; set; }

        /// <summary>
        /// 当前车豆商品项
        /// </summary>
        private CarBeanSaleSetModel _CurCarBean;
        /// <summary>
        /// Product that CreatePayNo orders; while it is null CreatePayNo returns false without a
        /// message. GetCarBeanSaleSetList sets it to the first loaded product.
        /// </summary>
        public CarBeanSaleSetModel CurCarBean
        {
            get { return _CurCarBean; }
            set
            {
                if (_CurCarBean == value)
                {
                    return;
                }
                _CurCarBean = value;
                RaisePropertyChanged("CurCarBean");
            }
        }

        /// <summary>
        /// 是否微信支付
        /// </summary>
        private bool _WxPay = true;
        /// <summary>
        /// Chooses the payment type sent by CreatePayNo: true sends WXZFDSM, false sends ZFBZFDSM.
        /// Starts as true.
        /// </summary>
        public bool WxPay
        {
            get { return _WxPay; }
            set
            {
                if (_WxPay == value)
                {
                    return;
                }
                _WxPay = value;
                RaisePropertyChanged("WxPay");
            }
        }

        /// <summary>
        /// 小版本授权频率
        /// </summary>
        private ObservableCollection<PackagefrequencyModel> _PackagefrequencyList = new ObservableCollection<PackagefrequencyModel>();
        /// <summary>
        /// Filled once by GetPackageInitialInfo, whose early return treats a non-empty list as
        /// already loaded. GetCondition sends the frequency of the first item whose IsChecked is
        /// set.
        /// </summary>
        public ObservableCollection<PackagefrequencyModel> PackagefrequencyList
        {
            get { return _PackagefrequencyList; }
            set
            {
                if (_PackagefrequencyList == value)
                {
                    return;
                }
                _PackagefrequencyList = value;
                RaisePropertyChanged("PackagefrequencyList");
            }
        }

        /// <summary>
        /// 选中的客频
        /// </summary>
        private PackagefrequencyModel _SelPackagefrequencyModel;
        /// <summary>
        /// Set by GetPackageInfo; its PackageDiscount tiers decide the discount in GetPrice.
        /// </summary>
        public PackagefrequencyModel SelPackagefrequencyModel
        {
            get { return _SelPackagefrequencyModel; }
            set
            {
                if (_SelPackagefrequencyModel == value)
                {
                    return;
                }
                _SelPackagefrequencyModel = value;
                RaisePropertyChanged("SelPackagefrequencyModel");
            }
        }

        /// <summary>
        /// 查询细类列表
        /// </summary>
        private ObservableCollection<PackageListModel> _PackageList = new ObservableCollection<PackageListModel>();
        /// <summary>
        /// Brands for the selected frequency, rebuilt on every GetPackageInfo call; CheckAllBrand
        /// and SetAllBrandCheck work over this list.
        /// </summary>
        public ObservableCollection<PackageListModel> PackageList
        {
            get { return _PackageList; }
            set
            {
                if (_PackageList == value)
                {
                    return;
                }
                _PackageList = value;
                RaisePropertyChanged("PackageList");
            }
        }

        /// <summary>
        /// 销售台数
        /// </summary>
        private int _SaleAmount = 1;
        /// <summary>
        /// Multiplies the highest selected yearly price in SetMealFee and is sent as amount in
        /// GetCondition.
        /// </summary>
        public int SaleAmount
        {
            get { return _SaleAmount; }
            set
            {
                if (_SaleAmount == value)
                {
                    return;
                }
                _SaleAmount = value;
                RaisePropertyChanged("SaleAmount");
            }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        private string _StartTime;
        /// <summary>
        /// Keeps the start_date text exactly as received, next to the parsed BeginDate; EndTime
        /// does the same for end_date.
        /// </summary>
        public string StartTime
        {
            get { return _StartTime; }
            set
            {
                if (_StartTime == value)
                {
                    return;
                }
                _StartTime = value;
                RaisePropertyChanged("StartTime");
            }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        private string _EndTime;
        public string EndTime
        {
            get { return _EndTime; }
            set
            {
                if (_EndTime == value)
                {
                    return;
                }
                _EndTime = value;
                RaisePropertyChanged("EndTime");
            }
        }

        /// <summary>
        /// 应支付
        /// </summary>
        private decimal _TotalPrice;
        /// <summary>
        /// OriTotalPrice scaled by the discount in tenths; Validate refuses any value at or below
        /// zero.
        /// </summary>
        public decimal TotalPrice
        {
            get { return _TotalPrice; }
            set
            {
                if (_TotalPrice == value)
                {
                    return;
                }
                _TotalPrice = value;
                RaisePropertyChanged("TotalPrice");
            }
        }

        /// <summary>
        /// 基础加载数据
        /// </summary>
        public BuyPackageInitaialModel CurInitaialModel { get; set; }

        /// <summary>
        /// 实际应支付
        /// </summary>
        private decimal _PayAmount;
        public decimal PayAmount
        {
            get { return _PayAmount; }
            set
            {
                if (_PayAmount == value)
                {
                    return;
                }
                _PayAmount = value;
                RaisePropertyChanged("PayAmount");
            }
        }

        /// <summary>
        /// 支付流水号
        /// </summary>
        public string PayNo { get; set; }

        /// <summary>
        /// 支付二维码
        /// </summary>
        public string PayQRcodeUrl { get; set; }

        /// <summary>
        /// 品牌拼音首字母集合
        /// </summary>
        public List<string> ManuList { get; set; }

        /// <summary>
        /// 存在未支付订单的隐藏显示
        /// </summary>
        private Visibility _NoPayOrderVisible = Visibility.Collapsed;
        /// <summary>
        /// Set to Visible by LoadLastNoPayOrder only when the service reports an unpaid order.
        /// </summary>
        public Visibility NoPayOrderVisible
        {
            get { return _NoPayOrderVisible; }
            set
            {
                if (_NoPayOrderVisible == value)
                {
                    return;
                }
                _NoPayOrderVisible = value;
                RaisePropertyChanged("NoPayOrderVisible");
            }
        }

        /// <summary>
        /// 未支付的价格
        /// </summary>
        private decimal _NoPayFee;
        public decimal NoPayFee
        {
            get { return _NoPayFee; }
            set
            {
                if (_NoPayFee == value)
                {
                    return;
                }
                _NoPayFee = value;
                RaisePropertyChanged("NoPayFee");
            }
        }

        /// <summary>
        /// Brands chosen for purchase. They are copies made by Clone, not the PackageList objects,
        /// so matching in AddBrandList and RemoveBrandList goes by key fields. GetPrice, Validate
        /// and GetCondition all read this list.
        /// </summary>
        private ObservableCollection<PackageListModel> _SelPackageList = new ObservableCollection<PackageListModel>();
        public ObservableCollection<PackageListModel> SelPackageList
        {
            get { return _SelPackageList; }
            set
            {
                if (_SelPackageList == value)
                {
                    return;
                }
                _SelPackageList = value;
                RaisePropertyChanged("SelPackageList");
            }
        }

        /// <summary>
        /// Multiplies the per-client fee in SaleClientFee and is sent as ClientCount.
        /// </summary>
        private int _SaleClientAmount = 1;
        public int SaleClientAmount
        {
            get { return _SaleClientAmount; }
            set
            {
                if (_SaleClientAmount == value)
                {
                    return;
                }
                _SaleClientAmount = value;
                RaisePropertyChanged("SaleClientAmount");
            }
        }

        /// <summary>
        /// Month count for fixed-time pricing. Starts at 12 and is replaced by default_month_times,
        /// which becomes 0 when that text does not parse.
        /// </summary>
        private int _SaleTimeAmount = 12;
        public int SaleTimeAmount
        {
            get { return _SaleTimeAmount; }
            set
            {
                if (_SaleTimeAmount == value)
                {
                    return;
                }
                _SaleTimeAmount = value;
                RaisePropertyChanged("SaleTimeAmount");
            }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        private DateTime _BeginDate;
        /// <summary>
        /// Start of the fixed-time period; the period ends SaleTimeAmount calendar months later.
        /// </summary>
        public DateTime BeginDate
        {
            get { return _BeginDate; }
            set
            {
                if (_BeginDate == value)
                {
                    return;
                }
                _BeginDate = value;
                RaisePropertyChanged("BeginDate");
            }
        }

        /// <summary>
        /// 套餐车系的价格
        /// </summary>
        private decimal _SetMealFee;
        /// <summary>
        /// Package part of the price, taken from the highest-priced selected brand. Sent as
        /// total_prices.
        /// </summary>
        public decimal SetMealFee
        {
            get { return _SetMealFee; }
            set
            {
                if (_SetMealFee == value)
                {
                    return;
                }
                _SetMealFee = value;
                RaisePropertyChanged("SetMealFee");
            }
        }

        /// <summary>
        /// 销售车型的价格
        /// </summary>
        private decimal _SaleClientFee;
        /// <summary>
        /// Client part of the price: a start price plus an add-on per extra brand, capped at a top
        /// price.
        /// </summary>
        public decimal SaleClientFee
        {
            get { return _SaleClientFee; }
            set
            {
                if (_SaleClientFee == value)
                {
                    return;
                }
                _SaleClientFee = value;
                RaisePropertyChanged("SaleClientFee");
            }
        }

        /// <summary>
        /// 全选品牌
        /// </summary>
        private bool _IsCheckedAllBrand;
        /// <summary>
        /// Value that CheckAllBrand copies onto the filtered brands; SetAllBrandCheck derives it
        /// back from PackageList.
        /// </summary>
        public bool IsCheckedAllBrand
        {
            get { return _IsCheckedAllBrand; }
            set
            {
                if (_IsCheckedAllBrand == value)
                {
                    return;
                }
                _IsCheckedAllBrand = value;
                RaisePropertyChanged("IsCheckedAllBrand");
            }
        }

        /// <summary>
        /// 品牌搜索
        /// </summary>
        private string _BrandNameFilter;
        /// <summary>
        /// Substring filter used only by CheckAllBrand; string.Contains compares ordinally, so case
        /// must match.
        /// </summary>
        public string BrandNameFilter
        {
            get { return _BrandNameFilter; }
            set
            {
                if (_BrandNameFilter == value)
                {
                    return;
                }
                _BrandNameFilter = value;
                RaisePropertyChanged("BrandNameFilter");
            }
        }

        /// <summary>
        /// 销售折扣
        /// </summary>
        private decimal _SaleDiscount;
        /// <summary>
        /// Discount in tenths: 10 is full price and 9 is 90%. GetPrice first resets it to 0 and
        /// then sets the tier value.
        /// </summary>
        public decimal SaleDiscount
        {
            get { return _SaleDiscount; }
            set
            {
                if (_SaleDiscount == value)
                {
                    return;
                }
                _SaleDiscount = value;
                RaisePropertyChanged("SaleDiscount");

                // Keeps the display label in step on every change, including the reset to 0 at the
                // start of GetPrice.
                SetSaleDiscountStr();
            }
        }

        /// <summary>
        /// 原价
        /// </summary>
        private decimal _OriTotalPrice;
        /// <summary>
        /// Sum of SetMealFee and SaleClientFee before any discount.
        /// </summary>
        public decimal OriTotalPrice
        {
            get { return _OriTotalPrice; }
            set
            {
                if (_OriTotalPrice == value)
                {
                    return;
                }
                _OriTotalPrice = value;
                RaisePropertyChanged("OriTotalPrice");
            }
        }

        /// <summary>
        /// 固定时间是否显示
        /// </summary>
        private Visibility _FixTimeVisible = Visibility.Visible;
        /// <summary>
        /// Doubles as the pricing-mode flag: GetPrice and GetCondition treat Visible as fixed-month
        /// mode and anything else as free-date mode.
        /// </summary>
        public Visibility FixTimeVisible
        {
            get { return _FixTimeVisible; }
            set
            {
                if (_FixTimeVisible == value)
                {
                    return;
                }
                _FixTimeVisible = value;
                RaisePropertyChanged("FixTimeVisible");
            }
        }

        /// <summary>
        /// 自由时间是否显示
        /// </summary>
        private Visibility _FreeTimeVisible = Visibility.Collapsed;
        /// <summary>
        /// Only the opposite of FixTimeVisible for display; the pricing code checks FixTimeVisible
        /// alone.
        /// </summary>
        public Visibility FreeTimeVisible
        {
            get { return _FreeTimeVisible; }
            set
            {
                if (_FreeTimeVisible == value)
                {
                    return;
                }
                _FreeTimeVisible = value;
                RaisePropertyChanged("FreeTimeVisible");
            }
        }

        /// <summary>
        /// 自由开始日期
        /// </summary>
        private DateTime _FreeBeginDate;
        /// <summary>
        /// Every change recomputes FreeTotalMonth and the whole price, so setting both free dates
        /// runs GetPrice twice.
        /// </summary>
        public DateTime FreeBeginDate
        {
            get { return _FreeBeginDate; }
            set
            {
                if (_FreeBeginDate == value)
                {
                    return;
                }
                _FreeBeginDate = value;
                RaisePropertyChanged("FreeBeginDate");

                // SetMonth must run first; GetPrice then overwrites FreeTotalMonth with its capped
                // value.
                SetMonth();
                GetPrice();
            }
        }

        /// <summary>
        /// 自由结束日期
        /// </summary>
        private DateTime _FreeEndDate;
        /// <summary>
        /// Same recalculation as FreeBeginDate, run on the end date's change.
        /// </summary>
        public DateTime FreeEndDate
        {
            get { return _FreeEndDate; }
            set
            {
                if (_FreeEndDate == value)
                {
                    return;
                }
                _FreeEndDate = value;
                RaisePropertyChanged("FreeEndDate");

                SetMonth();
                GetPrice();
            }
        }

        /// <summary>
        /// 自由到期计算月份
        /// </summary>
        private decimal _FreeTotalMonth;
        /// <summary>
        /// Fractional months of the free-date span, rounded to two places. GetCondition rounds it
        /// up to whole months for TotalMonth.
        /// </summary>
        public decimal FreeTotalMonth
        {
            get { return _FreeTotalMonth; }
            set
            {
                if (_FreeTotalMonth == value)
                {
                    return;
                }
                _FreeTotalMonth = value;
                RaisePropertyChanged("FreeTotalMonth");
            }
        }

        /// <summary>
        /// 折扣信息
        /// </summary>
        private string _SaleDiscountStr = NoDiscountStr;
        /// <summary>
        /// Display text of the discount, such as "9折" for 9, or NoDiscountStr.
        /// </summary>
        public string SaleDiscountStr
        {
            get { return _SaleDiscountStr; }
            set
            {
                if (_SaleDiscountStr == value)
                {
                    return;
                }
                _SaleDiscountStr = value;
                RaisePropertyChanged("SaleDiscountStr");
            }
        }

        /// <summary>
        /// 说明
        /// </summary>
        private string _Instructions;
        /// <summary>
        /// Copied from the selected frequency's instructions by GetPackageInfo.
        /// </summary>
        public string Instructions
        {
            get { return _Instructions; }
            set
            {
                if (_Instructions == value)
                {
                    return;
                }
                _Instructions = value;
                RaisePropertyChanged("Instructions");
            }
        }

        /// <summary>
        /// 说明为空时隐藏
        /// </summary>
        private Visibility _InstructionsVisible = Visibility.Collapsed;
        /// <summary>
        /// Visible only when Instructions holds non-blank text.
        /// </summary>
        public Visibility InstructionsVisible
        {
            get { return _InstructionsVisible; }
            set
            {
                if (_InstructionsVisible == value)
                {
                    return;
                }
                _InstructionsVisible = value;
                RaisePropertyChanged("InstructionsVisible");
            }
        }

        #region Command Binding

        public ICommand RemoveBrandCmd { get; set; }
        public ICommand OpenFixTimeCmd { get; set; }
        public ICommand OpenFreeTimeCmd { get; set; }

        #endregion


        /// <summary>
        /// 获取车豆商品列表
        /// </summary>
        public void GetCarBeanSaleSetList()
        {
            // Runs the service call on a background task. The list is not cleared first, so each
            // call appends whatever the service returns.
            Task.Factory.StartNew(() =>
            {
                List<CarBeanSaleSetModel> rlt = BaseWcfDataLoader.Instance.GetSaleCarBeanCombo();
                if (rlt != null && rlt.Count > 0)
                {
                    foreach (CarBeanSaleSetModel item in rlt)
                    {
                        // Each add goes through the UI dispatcher because the bound
                        // ObservableCollection must change on the UI thread.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            CarBeanSaleSetModelList.Add(item);
                        }));
                    }

                    // Picks the first product as the default selection once the items have been
                    // added.
                    CurCarBean = CarBeanSaleSetModelList.FirstOrDefault();
                }
            });
        }

        /// <summary>
        /// 生成车豆商品支付单
        /// </summary>
        /// <returns></returns>
        public bool CreatePayNo()
        {
            // Without a selected product there is nothing to order.
            if (CurCarBean == null)
            {
                return false;
            }
            // Goods code and remark come from the combo; the payment type text comes from the
            // WxPay choice.
            CarBeanBuyCondition condition = new CarBeanBuyCondition()
            {
                GoodsCode = CurCarBean.ComboId,
                Remark = CurCarBean.ComboName,//备注
                PaymentType = WxPay ? PaymentTypeEnum.WXZFDSM.ToString() : PaymentTypeEnum.ZFBZFDSM.ToString()
            };
            // The result's PayQRcodeUrl carries a JSON payload, not a link. Its outer object holds
            // resp_code and a nested JSON string, sumpay_qrcode_pay_response, whose code_url is
            // the actual QR link.
            CarBeanBuyResult CarBeanBuyResultModel = BaseWcfDataLoader.Instance.CreateCarBeanComboOrderByVelviVio(condition);
            if (CarBeanBuyResultModel == null)
            {
                TopMessage.Warn("生成支付单失败.");
                return false;
            }
            // Flag turns false when the payload is blank, the inner object is null or code_url is
            // blank. A response whose resp_code is not "000000" leaves Flag true and assigns
            // neither PayNo nor PayQRcodeUrl.
            bool Flag = true;
            if (!String.IsNullOrWhiteSpace(CarBeanBuyResultModel.PayQRcodeUrl))
            {
                // JsonConvert throws on malformed JSON, and nothing here catches it, so a bad
                // payload surfaces as an exception rather than a false return.
                VelviVioPaymentRltJsonModel _QrCodePaymentModel = JsonConvert.DeserializeObject<VelviVioPaymentRltJsonModel>(CarBeanBuyResultModel.PayQRcodeUrl);
                if (_QrCodePaymentModel != null && _QrCodePaymentModel.resp_code == "000000")
                {
                    VelviVioPaymentOrderJsonModel _QRcodePaymentOrderModel = JsonConvert.DeserializeObject<VelviVioPaymentOrderJsonModel>(_QrCodePaymentModel.sumpay_qrcode_pay_response);
                    if (_QRcodePaymentOrderModel != null)
                    {
                        if (!String.IsNullOrWhiteSpace(_QRcodePaymentOrderModel.code_url))
                        {
                            // PayNo and the QR link are stored together, only when a usable
                            // code_url exists.
                            PayNo = CarBeanBuyResultModel.PayNo;
                            PayQRcodeUrl = _QRcodePaymentOrderModel.code_url;
                        }
                        else
                        {
                            Flag = false;
                        }
                    }
                    else
                    {
                        Flag = false;
                    }
                }
            }
            else
            {
                Flag = false;
            }
            if (!Flag)
            {
                TopMessage.Warn("生成支付单失败.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取小包授权数据
        /// </summary>
        public void GetPackageInitialInfo()
        {
            // Loads only once. If the service yielded no usable frequencies, the list stays empty
            // and the next call queries again.
            if (PackagefrequencyList.Count > 0)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                // CurInitaialModel is stored even when null; GetPrice and GetPackageInfo later
                // read it.
                BuyPackageInitaialModel _BuyPackageInitaialModel = CurInitaialModel = BaseWcfDataLoader.Instance.QueryPackageInitialInfoEpc();
                if (_BuyPackageInitaialModel != null)
                {
                    // Unparsable month text gives 0, and unparsable dates give whatever
                    // StringToDateTime returns.
                    SaleTimeAmount = StringToInt(_BuyPackageInitaialModel.default_month_times);
                    BeginDate = StringToDateTime(_BuyPackageInitaialModel.start_date);

                    // Both free dates are assigned on this background thread, and each setter runs
                    // GetPrice here.
                    FreeBeginDate = BeginDate;
                    FreeEndDate = StringToDateTime(_BuyPackageInitaialModel.end_date);

                    StartTime = _BuyPackageInitaialModel.start_date;
                    EndTime = _BuyPackageInitaialModel.end_date;
                    if (_BuyPackageInitaialModel.package_frequency != null)
                    {
                        foreach (Packagefrequency_Model Ppm in _BuyPackageInitaialModel.package_frequency)
                        {
                            // Frequencies with no matching package_info entry are skipped, so each
                            // listed frequency has at least one brand.
                            if (_BuyPackageInitaialModel.package_info.FirstOrDefault(P => P.frequency == Ppm.frequency) == null)
                            {
                                continue;
                            }

                            // Adds go through the dispatcher because this loop runs on the
                            // background task.
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                PackagefrequencyList.Add(new PackagefrequencyModel()
                                {
                                    package_name = Ppm.package_name,
                                    frequency = Ppm.frequency,
                                    PackageDiscount = Ppm.PackageDiscount,
                                    instructions = Ppm.instructions
                                });
                            }));
                        }
                        // Checks the first frequency by default and loads its brands, so
                        // PackageList is filled without user action.
                        var model = PackagefrequencyList.FirstOrDefault();
                        if (model != null)
                        {
                            model.IsChecked = true;// 默认选中
                            GetPackageInfo(model);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 客频
        /// </summary>
        /// <param name="model"></param>
        public void GetPackageInfo(PackagefrequencyModel model)
        {
            // Can run on the background task or the UI thread, so every PackageList change goes
            // through the dispatcher. SelPackageList is not touched, so brands picked under
            // another frequency stay selected.
            SelPackagefrequencyModel = model;
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                PackageList.Clear();
            }));
            BuyPackageInitaialModel _BuyPackageInitaialModel = this.CurInitaialModel;
            if (_BuyPackageInitaialModel.package_info != null)
            {
                // Only package_info entries whose frequency matches the chosen one are copied into
                // fresh PackageListModel objects.
                foreach (PackageList_Model mList in _BuyPackageInitaialModel.package_info.Where(P => P.frequency == model.frequency))
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        PackageList.Add(new PackageListModel()
                        {
                            manufacture_id = mList.manufacture_id,
                            fac_brand_name = mList.fac_brand_name,
                            package_id = mList.package_id,
                            package_name = mList.package_name,
                            frequency = mList.frequency,
                            prices = mList.prices,
                            amount = mList.amount,
                            total_prices = mList.total_prices,
                            start_date = mList.start_date,
                            end_date = mList.end_date,
                            month_prices = mList.month_prices,
                            AuthCodes = mList.AuthCodes
                        });
                    }));
                }
            }

            this.Instructions = model.instructions;
            // Hides the instructions area when the chosen frequency has none.
            this.InstructionsVisible = string.IsNullOrWhiteSpace(Instructions) ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Converts the free-date span into months, counting a year as 365 days. For example, 1 Jan
        /// to 1 Jul 2023 is 181 days, and 181*12/365 = 5.9507 rounds to 5.95.
        /// </summary>
        private void SetMonth()
        {
            FreeTotalMonth = (decimal)Math.Round((FreeEndDate.Date - FreeBeginDate.Date).TotalDays * 12 / 365.0, 2);
        }

        /// <summary>
        /// 计算金额
        /// </summary>
        public void GetPrice()
        {
            // Every output is reset first, so an empty selection leaves all amounts at 0 and
            // Validate then rejects the order.
            SetMealFee = 0;
            SaleClientFee = 0;
            TotalPrice = 0;
            OriTotalPrice = 0;
            SaleDiscount = 0;
            var rltData = SelPackageList;
            if (rltData != null && rltData.Count() > 0)
            {
                decimal totalmonth = 0;
                int totaldays = 0;
                if (FixTimeVisible == Visibility.Visible)
                {
                    // In fixed mode, the month count used for the discount tier is SaleTimeAmount.
                    totalmonth = this.SaleTimeAmount;
                    totaldays = (int)(BeginDate.AddMonths(SaleTimeAmount) - BeginDate).TotalDays;
                    // Highest selected yearly price times SaleAmount, spread over SaleTimeAmount
                    // months. For example, price "1200", SaleAmount 1 and 6 months give
                    // 1200*1/12*6 = 600.
                    SetMealFee = Math.Round(rltData.Max(P => StringToDecimal(P.prices)) * SaleAmount / 12 * SaleTimeAmount, 2);
                    // Start price plus add-on price for each brand beyond the first, capped at the
                    // top price, then times SaleClientAmount for the months. For example, start
                    // 100, add-on 50, top 200 and 4 brands give min(100+150, 200) = 200, which
                    // over 12 months for 1 client stays 200.
                    SaleClientFee = Math.Round(Math.Min(StringToDecimal(CurInitaialModel.package_start_prices) +
                        (rltData.Count() - 1) * StringToDecimal(CurInitaialModel.package_add_fac_prices),
                        StringToDecimal(CurInitaialModel.package_top_prices)) * SaleClientAmount / 12 * SaleTimeAmount, 2);
                }
                else
                {
                    // Free-date mode: wholeMonths is the whole months between the two dates,
                    // counting a year as 365 days. Example: 1 Jan to 1 Jul is 181 days, and
                    // 181*12/365 = 5.95, which floors to 5.
                    var wholeMonths = (int)Math.Floor((FreeEndDate.Date - FreeBeginDate.Date).TotalDays * 12 / 365);
                    // totalmonth is the whole-month count that picks the discount tier.
                    totalmonth = wholeMonths;
                    int maxMonth = wholeMonths;
                    // If adding wholeMonths calendar months still falls short of the end date,
                    // the span touches one more month, so the cap on FreeTotalMonth rises to
                    // wholeMonths+1.
                    if (FreeBeginDate.AddMonths(wholeMonths) < FreeEndDate)
                    {
                        maxMonth = wholeMonths + 1;
                    }
                    // Caps the fractional months at maxMonth. For 1 Jan to 1 Jul, wholeMonths is
                    // 5, 1 Jun < 1 Jul makes maxMonth 6, and FreeTotalMonth = min(5.95, 6) = 5.95.
                    // AddMonths compares full date-times, time of day included.
                    FreeTotalMonth = Math.Min((decimal)Math.Round((FreeEndDate.Date - FreeBeginDate.Date).TotalDays * 12 / 365, 2), maxMonth);
                    // When wholeMonths calendar months overshoot the end, the tier count drops by
                    // one and the months use a 366-day year. For 1 Jul to 31 Aug (61 days),
                    // 61*12/365 = 2.005 floors to 2, and 1 Sep > 31 Aug gives totalmonth 1 and
                    // FreeTotalMonth min(732/366, 2) = 2.00.
                    if (FreeBeginDate.AddMonths(wholeMonths) > FreeEndDate)
                    {
                        totalmonth = wholeMonths - 1;
                        FreeTotalMonth = Math.Min((decimal)Math.Round((FreeEndDate.Date - FreeBeginDate.Date).TotalDays * 12 / 366, 2), maxMonth);
                    }
                    totaldays = (int)(FreeEndDate.Date - FreeBeginDate.Date).TotalDays;
                    // In free mode, both fees are prorated by day over a 365-day year. For
                    // example, price 1200 over 61 days gives 1200/365*61 = 200.5479, which rounds
                    // to 200.55.
                    SetMealFee = Math.Round(rltData.Max(P => StringToDecimal(P.prices)) * SaleAmount / 365 * totaldays, 2);
                    SaleClientFee = Math.Round(Math.Min(StringToDecimal(CurInitaialModel.package_start_prices) +
                        (rltData.Count() - 1) * StringToDecimal(CurInitaialModel.package_add_fac_prices),
                        StringToDecimal(CurInitaialModel.package_top_prices)) * SaleClientAmount / 365 * totaldays, 2);
                }

                // Undiscounted total; the discount below is applied to this sum.
                OriTotalPrice = SetMealFee + SaleClientFee;

                // 10 tenths means no discount; it stays when no tier matches.
                decimal tempSaleDiscount = 10;
                #region 共用折扣信息计算
                try
                {
                    if (SelPackagefrequencyModel != null)
                    {
                        if (SelPackagefrequencyModel.PackageDiscount?.Count > 0)
                        {
                            // Tiers are tried from the shortest purchase_time up, and the first
                            // one with purchase_time at or above totalmonth wins. With tiers 6→9.5
                            // and 12→9, totalmonth 5 gives 9.5, 12 gives 9, and 13 matches none
                            // and keeps 10.
                            foreach (var n in SelPackagefrequencyModel.PackageDiscount.OrderBy(P => Convert.ToInt32(P.purchase_time)))
                            {
                                if (totalmonth <= Convert.ToInt32(n.purchase_time))
                                {
                                    tempSaleDiscount = Convert.ToDecimal(n.discount);
                                    break;
                                }
                            }
                        }
                    }
                }
                catch { }
                #endregion
                SaleDiscount = tempSaleDiscount;
                // Applies the tenths discount: 800 at 9 gives 800*9/10 = 720.
                TotalPrice = Math.Round(OriTotalPrice * tempSaleDiscount / 10, 2);
            }
        }

        /// <summary>
        /// 校验
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Checks the last GetPrice results; nothing is recomputed here.
            var rltData = SelPackageList;
            if (rltData == null || rltData.Count() == 0)
            {
                TopMessage.Warn("未选择适用品牌");
                return false;
            }

            if (TotalPrice <= 0)
            {
                TopMessage.Warn("金额不正确");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 购买授权实体
        /// </summary>
        /// <returns></returns>
        public PurchasePackageConditionJsonModel GetCondition()
        {
            // Builds one combined condition for all selected brands. Ids, names and AuthCodes are
            // comma-joined, and package_id and package_name come from the highest-priced brand. An
            // empty selection still returns a model, with an empty list.
            PurchasePackageConditionJsonModel _PurchasePackageConditionJsonModel = new PurchasePackageConditionJsonModel();
            List<PurchasePackageCondition> PurchasePackageList = new List<PurchasePackageCondition>();
            var rltData = SelPackageList;
            if (rltData != null && rltData.Count() > 0)
            {
                var model = rltData.OrderByDescending(P => StringToDecimal(P.prices)).FirstOrDefault();//取价格最高的一项
                PurchasePackageList.Add(new PurchasePackageCondition()
                {
                    manufacture_id = string.Join(",", rltData.Select(P => P.manufacture_id)),
                    fac_brand_name = string.Join(",", rltData.Select(P => P.fac_brand_name)),
                    package_id = model?.package_id,
                    package_name = model?.package_name,
                    frequency = PackagefrequencyList.FirstOrDefault(P => P.IsChecked)?.frequency,
                    prices = Math.Round(rltData.Max(P => StringToDecimal(P.month_prices)) * SaleTimeAmount / 12, 2).ToString(),
                    amount = this.SaleAmount.ToString(),
                    total_prices = SetMealFee.ToString(),
                    start_date = FixTimeVisible == Visibility.Visible ? BeginDate.ToString() : FreeBeginDate.ToString(),
                    end_date = FixTimeVisible == Visibility.Visible ? BeginDate.AddMonths(SaleTimeAmount).ToString() : FreeEndDate.ToString(),
                    AuthCodes = string.Join(",", rltData.Select(P => P.AuthCodes))
                });
            }
            _PurchasePackageConditionJsonModel.PurchasePackageList = PurchasePackageList;
            _PurchasePackageConditionJsonModel.ClientCount = this.SaleClientAmount;//销售车型的数量
            // Free mode rounds the fractional months up, so 5.95 becomes 6. pay_type is "0" for
            // fixed mode and "1" for free mode.
            _PurchasePackageConditionJsonModel.TotalMonth = FixTimeVisible == Visibility.Visible ? SaleTimeAmount : (int)Math.Ceiling(FreeTotalMonth);
            _PurchasePackageConditionJsonModel.pay_type = FixTimeVisible == Visibility.Visible ? "0" : "1";
            return _PurchasePackageConditionJsonModel;
        }

        /// <summary>
        /// 获取字母列表
        /// </summary>
        private void GetManuList()
        {
            // Fills the letter list only once; later calls keep the first result.
            if (ManuList.Count > 0)
            {
                return;
            }
            BaseManufacturerExtend[] _BaseManufacturerExtend = BaseWcfDataLoader.Instance.GetDALDARAManufacturerList();
            if (_BaseManufacturerExtend != null && _BaseManufacturerExtend.Length > 0)
            {
                foreach (BaseManufacturerExtend BME in _BaseManufacturerExtend)
                {
                    // Manufacturers whose AuthCode starts with "#" are left out, and each PinYin
                    // value is kept once.
                    if (BME.AuthCode.StartsWith("#"))
                    {
                        continue;
                    }
                    if (!ManuList.Contains(BME.PinYin))
                    {
                        ManuList.Add(BME.PinYin);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 for text that does not parse.
        /// </summary>
        private int StringToInt(string s)
        {
            var num = 0;
            int.TryParse(s, out num);
            return num;
        }
        /// <summary>
        /// Returns 0 for text that does not parse, using the current culture's number format.
        /// </summary>
        private decimal StringToDecimal(string s)
        {
            var num = 0.00M;
            decimal.TryParse(s, out num);
            return num;
        }
        /// <summary>
        /// On failure DateTime.TryParse sets its out value to DateTime.MinValue, overwriting the
        /// DateTime.Now start, so unparsable text yields DateTime.MinValue.
        /// </summary>
        private DateTime StringToDateTime(string s)
        {
            var date = DateTime.Now;
            DateTime.TryParse(s, out date);
            return date;
        }

        /// <summary>
        /// 添加选中列表
        /// </summary>
        /// <param name="model"></param>
        public void AddBrandList(PackageListModel model)
        {
            // A brand counts as already selected when package_id, manufacture_id and
            // fac_brand_name all match. A duplicate is ignored without repricing.
            if (SelPackageList.FirstOrDefault(P => P.package_id == model.package_id && P.manufacture_id == model.manufacture_id
                && P.fac_brand_name == model.fac_brand_name) == null)
            {
                // Stores a copy, so later changes to the PackageList item do not reach the
                // selection.
                SelPackageList.Add(Clone(model));
                GetPrice();
            }
        }

        /// <summary>
        /// Copies the data fields; IsChecked is not among the copied fields.
        /// </summary>
        private PackageListModel Clone(PackageListModel model)
        {
            return new PackageListModel()
            {
                manufacture_id = model.manufacture_id,
                fac_brand_name = model.fac_brand_name,
                package_id = model.package_id,
                package_name = model.package_name,
                frequency = model.frequency,
                prices = model.prices,
                amount = model.amount,
                total_prices = model.total_prices,
                start_date = model.start_date,
                end_date = model.end_date,
                month_prices = model.month_prices,
                AuthCodes = model.AuthCodes
            };
        }

        /// <summary>
        /// 从选中移除
        /// </summary>
        /// <param name="model"></param>
        public void RemoveBrandList(PackageListModel model)
        {
            // Finds the copy by the same three keys AddBrandList uses, so a PackageList item can
            // remove its clone.
            var item = SelPackageList.FirstOrDefault(P => P.package_id == model.package_id && P.manufacture_id == model.manufacture_id
                && P.fac_brand_name == model.fac_brand_name);
            if (item != null)
            {
                SelPackageList.Remove(item);
                GetPrice();
            }
        }

        /// <summary>
        /// 从选中移除 元数据
        /// </summary>
        /// <param name="model"></param>
        public void RemoveBrand(PackageListModel model)
        {
            // Removes by the collection's equality check rather than by keys, so it expects the
            // SelPackageList item itself, as the bound command passes. The matching PackageList
            // item's IsChecked is left as it is.
            SelPackageList.Remove(model);
            GetPrice();
        }

        /// <summary>
        /// 存在未支付的订单
        /// </summary>
        public NoPayOrderJsonModel NoPayOrder { get; set; }

        /// <summary>
        /// 获取最后一条未支付订单
        /// </summary>
        public void LoadLastNoPayOrder()
        {
            // Runs the query in the background and hides any earlier notice before it starts.
            // NoPayFee is updated only when an order is found and otherwise keeps its last value.
            Task.Factory.StartNew(() =>
            {
                NoPayOrder = null;
                NoPayOrderVisible = Visibility.Collapsed;
                var rlt = NoPayOrder = BaseWcfDataLoader.Instance.QueryPurchasePackageFirstorDefault(); //最后一条未支付订单
                if (rlt != null)
                {
                    NoPayOrderVisible = Visibility.Visible;
                    NoPayFee = StringToDecimal(rlt.prices);
                }
            });
        }

        /// <summary>
        /// Applies the check-all value to the brands matching the filter, then rebuilds
        /// SelPackageList from every checked brand in PackageList. Brands added without IsChecked
        /// set are dropped by the rebuild.
        /// </summary>
        public void CheckAllBrand()
        {
            var rltData = PackageList.ToList();
            if (!string.IsNullOrWhiteSpace(BrandNameFilter))
            {
                rltData = PackageList.Where(P => P.fac_brand_name.Contains(BrandNameFilter)).ToList();
            }
            foreach (PackageListModel PDB in rltData)
            {
                PDB.IsChecked = IsCheckedAllBrand;
            }
            SelPackageList.Clear();
            foreach (var item in PackageList.Where(P => P.IsChecked))
            {
                SelPackageList.Add(Clone(item));
            }
            GetPrice();
        }

        /// <summary>
        /// 全选控制全选按钮状态
        /// </summary>
        public void SetAllBrandCheck()
        {
            // True only when the list is non-empty and every brand is checked; an empty list gives
            // false.
            IsCheckedAllBrand = PackageList.Count > 0 && PackageList.Count == PackageList.Count(P => P.IsChecked);
        }

        /// <summary>
        /// Switches to fixed-month pricing and reprices immediately.
        /// </summary>
        public void OpenFixTime()
        {
            FreeTimeVisible = Visibility.Collapsed;
            FixTimeVisible = Visibility.Visible;

            GetPrice();
        }


        /// <summary>
        /// Switches to free-date pricing and reprices immediately.
        /// </summary>
        public void OpenFreeTime()
        {
            FreeTimeVisible = Visibility.Visible;
            FixTimeVisible = Visibility.Collapsed;

            GetPrice();
        }

        public void SetSaleDiscountStr()
        {
            // Zero, the reset value, and 10, full price, both show the no-discount label; any
            // other value uses the decimal's default text, so 9.5 shows "9.5折".
            SaleDiscountStr = SaleDiscount == 0 || SaleDiscount == 10 ? NoDiscountStr : $"{SaleDiscount}折";
        }
    }
}
