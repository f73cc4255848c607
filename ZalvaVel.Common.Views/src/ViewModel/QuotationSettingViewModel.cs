/*
 * Loads quotation settings from a service call on a background task and fills the expiry-date,
 * area, brand and group lists on the UI dispatcher. It then marks the client's stored choices as
 * checked and sets the check-all flags when every area or brand is checked. The raw result is kept
 * in Parameter, so saving can send the stored enquiry values back next to the new quote choices.
 * Brands and groups are linked by BrandCode: checking a brand pushes its state to its groups, and
 * checking a group rechecks its brand only when all of that brand's groups are checked.
 * SaveQuotationClientParameter reads Parameter, so the load must have assigned it first.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using QuoteBrandModel = ZalvaVel.Common.Views.Modules.QuoteBrandModel;
using QuoteGrpModel = ZalvaVel.Common.Views.Modules.QuoteGrpModel;

namespace ZalvaVel.Common.Views.ViewModel
{
    /// <summary>
    /// Each bindable property raises change notification only when the new value differs by ==. For
    /// the collections that is reference equality, so assigning the same instance again raises
    /// nothing.
    /// </summary>
    public class QuotationSettingViewModel : NotificationObject
    {
        private ObservableCollection<QuoteAreaModel> _QuoteAreaList;
        private ObservableCollection<ExpiryDateModel> _QuoteExpiryDateList;
        private ExpiryDateModel _SelQuoteExpiryDate;
        /// <summary>
        /// Loading sets this to true only when every area is checked. Loading never sets it back to
        /// false.
        /// </summary>
        private bool _CheckAll;
        private string _SearchText;
        private ObservableCollection<QuoteBrandModel> _QuoteBrandList;
        private QuoteBrandModel _SelQuoteBrand;
        /// <summary>
        /// Follows the same rule as CheckAll, but for the brand list.
        /// </summary>
        private bool _BrandCheckAll;
        private string _BrandSearchText;
        private ObservableCollection<QuoteGrpModel> _QuoteGrpList;

        /// <summary>
        /// Collections exist from the start, so the loader can Add into them and bindings never see
        /// null. Each command passes the clicked item to CheckBrand or CheckGrp.
        /// </summary>
        public QuotationSettingViewModel()
        {
            this.QuoteAreaList = new ObservableCollection<QuoteAreaModel>();
            this.QuoteExpiryDateList = new ObservableCollection<ExpiryDateModel>();
            this.QuoteBrandList = new ObservableCollection<QuoteBrandModel>();
            this.QuoteGrpList = new ObservableCollection<QuoteGrpModel>();
            CheckBrandCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<QuoteBrandModel>(CheckBrand);
            CheckGrpCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand<QuoteGrpModel>(CheckGrp);
        }

        public ObservableCollection<QuoteAreaModel> QuoteAreaList
        {
            get { return _QuoteAreaList; }
            set
            {
                if (_QuoteAreaList == value)
                    return;
                _QuoteAreaList = value;
                this.RaisePropertyChanged("QuoteAreaList");
            }
        }

        public ObservableCollection<ExpiryDateModel> QuoteExpiryDateList
        {
            get { return _QuoteExpiryDateList; }
            set
            {
                if (_QuoteExpiryDateList == value)
                    return;
                _QuoteExpiryDateList = value;
                this.RaisePropertyChanged("QuoteExpiryDateList");
            }
        }

        public ExpiryDateModel SelQuoteExpiryDate
        {
            get { return _SelQuoteExpiryDate; }
            set
            {
                if (_SelQuoteExpiryDate == value)
                    return;
                _SelQuoteExpiryDate = value;
                this.RaisePropertyChanged("SelQuoteExpiryDate");
            }
        }

        public bool CheckAll
        {
            get { return _CheckAll; }
            set
            {
                if (_CheckAll == value)
                    return;
                _CheckAll = value;
                this.RaisePropertyChanged("CheckAll");
            }
        }

        public string SearchText
        {
            get { return _SearchText; }
            set
            {
                // String == compares contents, so setting the same text again raises no
                // notification.
                if (_SearchText == value)
                    return;
                _SearchText = value;
                this.RaisePropertyChanged("SearchText");
            }
        }

        public ObservableCollection<QuoteBrandModel> QuoteBrandList
        {
            get { return _QuoteBrandList; }
            set
            {
                if (_QuoteBrandList == value)
                    return;
                _QuoteBrandList = value;
                this.RaisePropertyChanged("QuoteBrandList");
            }
        }

        public QuoteBrandModel SelQuoteBrand
        {
            get { return _SelQuoteBrand; }
            set
            {
                if (_SelQuoteBrand == value)
                    return;
                _SelQuoteBrand = value;
                this.RaisePropertyChanged("SelQuoteBrand");
            }
        }

        /// <summary>
        /// Holds the whole service result from the last load, and stays null until the background
        /// task assigns it. Saving reads the stored enquiry settings from it.
        /// </summary>
        public XBJParameterSettingMaster_Model Parameter { get; set; }

        public bool BrandCheckAll
        {
            get { return _BrandCheckAll; }
            set
            {
                if (_BrandCheckAll == value)
                    return;
                _BrandCheckAll = value;
                this.RaisePropertyChanged("BrandCheckAll");
            }
        }

        public string BrandSearchText
        {
            get { return _BrandSearchText; }
            set
            {
                if (_BrandSearchText == value)
                    return;
                _BrandSearchText = value;
                this.RaisePropertyChanged("BrandSearchText");
            }
        }

        public ObservableCollection<QuoteGrpModel> QuoteGrpList
        {
            get { return _QuoteGrpList; }
            set
            {
                if (_QuoteGrpList == value)
                    return;
                _QuoteGrpList = value;
                this.RaisePropertyChanged("QuoteGrpList");
            }
        }

        public ICommand CheckBrandCmd { get; set; }
        public ICommand CheckGrpCmd { get; set; }

        /// <summary>
        /// Returns as soon as the task is queued, and the lists fill later. Items are appended, not
        /// replaced, so calling this twice on the same instance puts every entry in the lists
        /// twice.
        /// </summary>
        public void GetQuotationClientParameter()
        {
            Task.Factory.StartNew(() =>
            {
                // Assigns the result to Parameter and reModel together. Parameter is set even when
                // the service returns null, and in that case nothing else happens.
                var reModel = Parameter = BaseWcfDataLoader.Instance.GetEnquiryClientParameter();
                if (reModel != null)
                {
                    if (reModel.OriginalValue != null)
                    {
                        #region 绑定数据
                        // A missing or empty list from the service is skipped, and its collection
                        // is left as it was.
                        if (reModel.OriginalValue.expiry_date != null && reModel.OriginalValue.expiry_date.Count > 0)
                        {
                            // ObservableCollection changes notify bound WPF controls, so the adds
                            // are moved onto the UI thread. Invoke blocks this task until they
                            // finish.
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                foreach (var item in reModel.OriginalValue.expiry_date)
                                {
                                    ExpiryDateModel exModel = new ExpiryDateModel()
                                    {
                                        ExpiryDateCode = item.expiry_date_code,
                                        ExpiryDateName = item.expiry_date_name
                                    };
                                    this.QuoteExpiryDateList.Add(exModel);
                                }
                            }));
                        }
                        if (reModel.OriginalValue.quote_area != null && reModel.OriginalValue.quote_area.Count > 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                foreach (var item in reModel.OriginalValue.quote_area)
                                {
                                    this.QuoteAreaList.Add(new QuoteAreaModel()
                                    {
                                        Id = item.id,
                                        FirstChar = item.first_char,
                                        Name = item.name,
                                        Pinyin = item.pinyin,
                                        ShortHand = item.short_hand,
                                        ShortName = item.short_name,
                                    });
                                }
                            }));
                        }
                        if (reModel.OriginalValue.quote_brand != null && reModel.OriginalValue.quote_brand.Count > 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                foreach (var item in reModel.OriginalValue.quote_brand)
                                {
                                    this.QuoteBrandList.Add(new QuoteBrandModel()
                                    {
                                        ShortName = item.epc_brand_name,
                                        BrandCode = item.epc_brand_code,
                                    });
                                }
                            }));
                            // Because Invoke is synchronous, the brand list is already filled
                            // here, and its first item becomes the initial selection. When no
                            // brands arrive, this line is not reached and SelQuoteBrand keeps its
                            // value.
                            SelQuoteBrand = this.QuoteBrandList.FirstOrDefault();
                        }
                        if (reModel.OriginalValue.quote_grp != null && reModel.OriginalValue.quote_grp.Count > 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                foreach (var item in reModel.OriginalValue.quote_grp)
                                {
                                    this.QuoteGrpList.Add(new QuoteGrpModel()
                                    {
                                        BrandName = item.epc_brand_name,
                                        BrandCode = item.epc_brand_code,
                                        GrpCode = item.epc_grp_code,
                                        GrpName = item.epc_grp_name,
                                    });
                                }
                            }));
                        }
                        #endregion
                    }
                    #region 绑定默认选中项
                    // Stored defaults are matched against the lists just filled. A stored code
                    // that has no matching item is ignored.
                    if (reModel.ClientSettingValue != null && reModel.ClientSettingValue.ClientSettingQuote != null)
                    {
                        // If no expiry date has the stored code, FirstOrDefault gives null and
                        // nothing is selected. Saving then stops with an error.
                        SelQuoteExpiryDate = QuoteExpiryDateList.FirstOrDefault(P => P.ExpiryDateCode == reModel.ClientSettingValue.ClientSettingQuote.expiry_date_code);
                        var area = reModel.ClientSettingValue.ClientSettingQuote.quote_area_code;
                        if (area != null && area.Count > 0)
                        {
                            foreach (var item in area)
                            {
                                // Areas match on Id. For example, stored codes A and B with a list
                                // holding only A check A alone.
                                var tmp = QuoteAreaList.FirstOrDefault(P => P.Id == item.quote_area_code);
                                if (tmp != null)
                                {
                                    tmp.IsChecked = true;
                                }
                            }
                        }
                        var brand = reModel.ClientSettingValue.ClientSettingQuote.quote_brand_code;
                        if (brand != null && brand.Count > 0)
                        {
                            foreach (var item in brand)
                            {
                                var tmp = QuoteBrandList.FirstOrDefault(P => P.BrandCode == item.epc_brand_code);
                                if (tmp != null)
                                {
                                    tmp.IsChecked = true;
                                }
                            }
                        }
                        var grp = reModel.ClientSettingValue.ClientSettingQuote.quote_grp;
                        if (grp != null && grp.Count > 0)
                        {
                            foreach (var item in grp)
                            {
                                // Groups match on group code only, not on brand code. If several
                                // items share a code, only the first one is checked.
                                var tmp = QuoteGrpList.FirstOrDefault(P => P.GrpCode == item.epc_grp_code);
                                if (tmp != null)
                                {
                                    tmp.IsChecked = true;
                                }
                            }
                        }
                    }
                    #endregion
                    // The Count > 0 guard matters: for an empty list, 0 == 0 would otherwise set
                    // CheckAll. With 3 areas and 3 checked it becomes true; with 2 checked it is
                    // left unchanged.
                    if (this.QuoteAreaList.Count > 0)
                    {
                        if (this.QuoteAreaList.Count == this.QuoteAreaList.Count(P => P.IsChecked))
                        {
                            this.CheckAll = true;
                        }
                    }
                    // Applies the same rule to brands. Groups have no check-all flag.
                    if (this.QuoteBrandList.Count > 0)
                    {
                        if (this.QuoteBrandList.Count == this.QuoteBrandList.Count(P => P.IsChecked))
                        {
                            this.BrandCheckAll = true;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// On failed validation it shows an error and returns false without calling the service.
        /// Otherwise it returns true only when the service replies "1".
        /// </summary>
        public bool SaveQuotationClientParameter()
        {
            if (SelQuoteExpiryDate == null)
            {
                TopMessage.Error("请选择报价单有效期");
                return false;
            }
            // An area is required, but brands and groups may all be left unchecked.
            if (this.QuoteAreaList.Count(P => P.IsChecked) == 0)
            {
                TopMessage.Error("请选择报价区域");
                return false;
            }
            // A client without stored enquiry settings sends them empty.
            var para = new EnquiryQuoteSettingCondition()
            {
                enquiry_expiry_date = Parameter.ClientSettingValue?.ClientSettingEnquiry?.expiry_date_code,
                enquiry_area = Parameter.ClientSettingValue?.ClientSettingEnquiry?.enquiry_area_code,
                quote_expiry_date = SelQuoteExpiryDate.ExpiryDateCode,
                quote_area = this.QuoteAreaList.Where(P => P.IsChecked).Select(P => P.Id).ToList(),
                quote_brand = this.QuoteBrandList.Where(P => P.IsChecked).Select(P => new Epc.Models.Models.QuoteBrandModel() { epc_brand_code = P.BrandCode, epc_brand_name = P.ShortName }).ToList(),
                quote_grp = this.QuoteGrpList.Where(P => P.IsChecked).Select(P => new Epc.Models.Models.QuoteGrpModel() { epc_brand_code = P.BrandCode, epc_brand_name = P.BrandName, epc_grp_code = P.GrpCode, epc_grp_name = P.GrpName }).ToList(),
            };
            // Any other reply, null included, counts as failure.
            return BaseWcfDataLoader.Instance.EnquiryQuoteSettingParameter(para) == "1";
        }

        /// <summary>
        /// Copies model.IsChecked, as it is when called, to every group that has the same
        /// BrandCode. For example, unchecking brand X clears all X groups. ToList takes the matches
        /// before any of them change.
        /// </summary>
        public void CheckBrand(QuoteBrandModel model)
        {
            try
            {
                this.QuoteGrpList.Where(P => P.BrandCode == model.BrandCode).ToList().ForEach(item =>
                {
                    item.IsChecked = model.IsChecked;
                });
            }
            catch (Exception ex)
            {
                Logger.Error("CheckBrand", ex);
            }
        }
        /// <summary>
        /// Sets the brand checked only when all of its groups are. With 4 groups, 4 checked gives
        /// true and 3 checked gives false. CheckBrand is not called here, so the groups themselves
        /// stay as they are.
        /// </summary>
        public void CheckGrp(QuoteGrpModel model)
        {
            try
            {
                var brand = this.QuoteBrandList.FirstOrDefault(P => P.BrandCode == model.BrandCode);
                var query = this.QuoteGrpList.Where(P => P.BrandCode == model.BrandCode).ToList();
                // An exception here, for instance when no brand has the group's BrandCode, is
                // logged under the method name and not rethrown.
                brand.IsChecked = query.Count(P => P.IsChecked) == query.Count;
            }
            catch (Exception ex)
            {
                Logger.Error("CheckGrp", ex);
            }
        }
    }
}
