/*
 * Loads the inquiry ("询货") options and this client's saved choices, then writes the chosen expiry
 * period and area back to the server. GetEnquiryClientParameter fetches everything on a background
 * task. It fills the two option lists on the UI dispatcher and then preselects the entries whose
 * codes match the stored settings. A stored code that matches no list entry leaves that selection
 * null. SaveEnquiryClientParameter depends on the Parameter captured by that load. It returns
 * false until the load has produced a non-null result, and it also returns false when a selection
 * is missing or the server does not answer "1".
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
using System.Windows;

namespace ZalvaVel.Common.Views.ViewModel
{
    /// <summary>
    /// 询货设置ViewModel
    /// </summary>
    public class InquiringSettingViewModel : NotificationObject
    {
        public InquiringSettingViewModel()
        {
            // The lists are created up front so the loader can Add to them; the views bind to
            // these same instances.
            EnquiryAreaList = new ObservableCollection<EnquiryAreaModel>();
            ExpiryDateList = new ObservableCollection<ExpiryDateModel>();
        }

        #region 询货区域

        /// <summary>
        /// 询货区域集合
        /// </summary> 
        private ObservableCollection<EnquiryAreaModel> _EnquiryAreaList;

        /// <summary>
        /// 询货区域集合
        /// </summary>
        public ObservableCollection<EnquiryAreaModel> EnquiryAreaList
        {
            get { return _EnquiryAreaList; }
            set
            {
                if (_EnquiryAreaList == value)
                    return;
                _EnquiryAreaList = value;
                this.RaisePropertyChanged("EnquiryAreaList");
            }
        }

        /// <summary>
        /// 选择询货区域
        /// </summary>
        private EnquiryAreaModel _SelEnquiryArea;

        /// <summary>
        /// 选择询货区域
        /// </summary>
        public EnquiryAreaModel SelEnquiryArea
        {
            get { return _SelEnquiryArea; }
            set
            {
                if (_SelEnquiryArea == value)
                {
                    return;
                }
                _SelEnquiryArea = value;
                this.RaisePropertyChanged("SelEnquiryArea");
            }
        }

        #endregion

        #region 询货有效期

        /// <summary>
        /// 询货有效期集合
        /// </summary>
        private ObservableCollection<ExpiryDateModel> _ExpiryDateList;

        /// <summary>
        /// 询货有效期集合
        /// </summary>
        public ObservableCollection<ExpiryDateModel> ExpiryDateList
        {
            get { return _ExpiryDateList; }
            set
            {
                if (_ExpiryDateList == value)
                {
                    return;
                }
                _ExpiryDateList = value;
                this.RaisePropertyChanged("ExpiryDateList");
            }
        }

        /// <summary>
        /// 选择询货有效期
        /// </summary>
        private ExpiryDateModel _SelExpiryDate;

        /// <summary>
        /// 选择询货有效期
        /// </summary>
        public ExpiryDateModel SelExpiryDate
        {
            get { return _SelExpiryDate; }
            set
            {
                if (_SelExpiryDate == value)
                {
                    return;
                }
                _SelExpiryDate = value;
                this.RaisePropertyChanged("SelExpiryDate");
            }
        }

        #endregion

        /// <summary>
        /// 询货相关参数集合
        /// </summary>
        public XBJParameterSettingMaster_Model Parameter { get; set; }

        /// <summary>
        /// 根据dbname取询货设置参数
        /// </summary>
        public void GetEnquiryClientParameter()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // Parameter receives the server result even when it is null, and Save uses that to
                // refuse saving.
                var reModel = Parameter = BaseWcfDataLoader.Instance.GetEnquiryClientParameter();
                #region  询货相关填充
                if (reModel != null)
                {
                    //询货参考
                    if (reModel.OriginalValue != null)
                    {
                        //询货有效期
                        if (reModel.OriginalValue.expiry_date != null && reModel.OriginalValue.expiry_date.Count > 0)
                        {
                            // Entries are appended to the existing collection without clearing it
                            // first.
                            foreach (var item in reModel.OriginalValue.expiry_date)
                            {
                                // Invoke is synchronous, so every item is added before the loop
                                // continues. The lists are therefore complete when the default
                                // selections are looked up below.
                                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                {
                                    var exdateModel = new ExpiryDateModel()
                                    {
                                        ExpiryDateCode = item.expiry_date_code,
                                        ExpiryDateName = item.expiry_date_name
                                    };
                                    ExpiryDateList.Add(exdateModel);
                                }));
                            }
                        }
                        //询货区域
                        if (reModel.OriginalValue.enquiry_area != null && reModel.OriginalValue.enquiry_area.Count > 0)
                        {
                            // Areas are added one by one through the UI dispatcher, in the same
                            // way as the expiry dates.
                            foreach (var item in reModel.OriginalValue.enquiry_area)
                            {
                                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                {
                                    EnquiryAreaList.Add(new EnquiryAreaModel()
                                    {
                                        EnquiryAreaCode = item.enquiry_area_code,
                                        EnquiryAreaName = item.enquiry_area_name
                                    });
                                }));
                            }
                        }
                    }
                    //应用
                    if (reModel.ClientSettingValue != null && reModel.ClientSettingValue.ClientSettingEnquiry != null)
                    {
                        //默认有效期
                        SelExpiryDate = ExpiryDateList.FirstOrDefault(P => P.ExpiryDateCode == reModel.ClientSettingValue.ClientSettingEnquiry.expiry_date_code);
                        //默认区域
                        SelEnquiryArea = EnquiryAreaList.FirstOrDefault(P => P.EnquiryAreaCode == reModel.ClientSettingValue.ClientSettingEnquiry.enquiry_area_code);
                    }
                }
                #endregion
            });

        }

        /// <summary>
        /// 保存询货参数
        /// </summary>
        /// <returns></returns>
        public bool SaveEnquiryClientParameter()
        {
            // A null Parameter means the load has not finished or returned nothing; false is
            // returned without any message.
            if (Parameter == null)
            {
                return false;
            }
            // A null selection can also come from a stored code that matched none of the loaded
            // options.
            if (SelExpiryDate == null)
            {
                TopMessage.Error("请选择询货单有效期");
                return false;
            }
            if (SelEnquiryArea == null)
            {
                TopMessage.Error("请选择询货区域");
                return false;
            }
            // The server stores inquiry and quote settings in one call, so the quote values loaded
            // earlier are sent back unchanged, or empty when the client has none stored.
            var ret = BaseWcfDataLoader.Instance.EnquiryQuoteSettingParameter(new EnquiryQuoteSettingCondition()
            {
                enquiry_expiry_date = SelExpiryDate.ExpiryDateCode,
                enquiry_area = SelEnquiryArea.EnquiryAreaCode,
                //报价参数也原样保存
                quote_expiry_date = Parameter.ClientSettingValue?.ClientSettingQuote?.expiry_date_code,
                quote_area = Parameter.ClientSettingValue?.ClientSettingQuote?.quote_area_code?.Select(P => P.quote_area_code).ToList(),
                quote_brand = Parameter.ClientSettingValue?.ClientSettingQuote?.quote_brand_code,
                quote_grp = Parameter.ClientSettingValue?.ClientSettingQuote?.quote_grp
            });
            // Only the exact string "1" counts as success; any other reply, including null, gives
            // false.
            if (ret == "1")
            {
                return true;
            }
            return false;
        }

    }
}
