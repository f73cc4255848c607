/*
 * Builds the view model behind the dialog that creates an inquiry order for a single part. The
 * constructor copies the part, vehicle and image details from its two arguments and creates empty
 * lists. GetCommonQuality and GetEnquiryClientParameter then fill those lists from the service on
 * background tasks, adding each item through the UI dispatcher. SaveInquiring checks the user's
 * choices, sends the order synchronously and reports success as a boolean. GetEnqueryAmoount,
 * OpenEnquiringInfoCmd and CloseInfoCmd drive a small panel about earlier inquiries for the same
 * part, and opening it also closes MainWindow.
 */
using System;
using System.Linq;
using System.Web;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;
using System.Windows.Input;
using ZalvaVel.Common.Views.Modules;
using System.Collections.ObjectModel;
using ZalvaVel.Controls;
using System.Threading.Tasks;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Common.Views.ViewModel
{
    /// <summary>
    /// 询价单VIewModel
    /// </summary>
    public class AddInquiringViewModel : NotificationObject
    {
        #region Constructors
        /// <summary>
        /// Both arguments are dereferenced without a null check, so both must be non-null. The part
        /// fields are copied here once, so later changes to the source model do not reach this view
        /// model. SaveInquiring reads detailModel again to build the image group detail.
        /// </summary>
        public AddInquiringViewModel(BasePartModel model, ImageDetailParaModel detailModel)
        {
            PartId = model.PartId;
            PartName = model.PartName;
            SpecBrand = model.SpecBrand;
            Brand = model.Brand;
            BrandCode = model.BrandCode;
            VinCode = model.VinCode;
            GrpCode = model.GrpCode;
            GrpName = model.GrpName;
            ManufacturerId = model.ManufacturerId;
            ManufacturerName = model.ManufacturerName;
            ImageDetailModel = detailModel;

            // All five collections are created before any loader method runs. GetCommonQuality and
            // GetEnquiryClientParameter only add to them and never create them, so they depend on
            // this step.
            QualityRequirementCheckList=new ObservableCollection<QualityRequirementMasterModel>();
            QualityRequirementList = new ObservableCollection<QualityRequirementMasterModel>();
            EnquiryAreaList = new ObservableCollection<EnquiryAreaModel>();
            QuoteAreaList = new ObservableCollection<QuoteAreaModel>();
            ExpiryDateList = new ObservableCollection<ExpiryDateModel>();

            // Both commands are bound once here, with no can-execute condition, so they are always
            // enabled.
            OpenEnquiringInfoCmd = new DelegateCommand(OpenEnquiringInfo);
            CloseInfoCmd=new DelegateCommand(CloseInfo);
        }

        #endregion 

        #region Members


        private string _PartId;
        private string _PartName;
        private string _SpecBrand;
        /// <summary>
        /// Holds the quality options loaded from the service, while _QualityRequirementCheckList
        /// holds the ones the user has chosen. SaveInquiring reads only the chosen list.
        /// </summary>
        private ObservableCollection<QualityRequirementMasterModel> _QualityRequirementList;
        private ObservableCollection<QualityRequirementMasterModel>_QualityRequirementCheckList;

        private ObservableCollection<EnquiryAreaModel> _EnquiryAreaList;
        private EnquiryAreaModel _SelEnquiryArea;

        private ObservableCollection<QuoteAreaModel> _QuoteAreaList;

        private ObservableCollection<ExpiryDateModel> _ExpiryDateList;
        private ExpiryDateModel _SelExpiryDate;

        private string _Remark;
        /// <summary>
        /// Starts collapsed, so the earlier-inquiry panel stays hidden until GetEnqueryAmoount
        /// finds a count above zero.
        /// </summary>
        private Visibility _HasInfoVisible=Visibility.Collapsed;
        /// <summary>
        /// Stays at zero until GetEnqueryAmoount runs.
        /// </summary>
        private int _HisEnquiryAmount;
        #endregion 

        #region Properties

        /// <summary>
        /// Own窗口
        /// </summary>
        public CustomWindow MainWindow { get; set; }

        #region Speicial

        /// <summary>
        /// 配件品牌
        /// </summary>
        public string Brand { get; set; }
        /// <summary>
        /// 品牌编号
        /// </summary>
        public string BrandCode { get; set; }
        /// <summary>
        /// Vin码
        /// </summary>
        public string VinCode { get; set; }
        /// <summary>
        /// 集团编号
        /// </summary>
        public string GrpCode { get; set; }
        /// <summary>
        /// 集团名称
        /// </summary>
        public string GrpName { get; set; }
        /// <summary>
        /// 厂商编号
        /// </summary>
        public string ManufacturerId { get; set; }
        /// <summary>
        /// 厂商名称
        /// </summary>
        public string ManufacturerName { get; set; }

        /// <summary>
        /// Supplies the series, year, models, main and sub codes, image id and image name that
        /// SaveInquiring puts into the order.
        /// </summary>
        public ImageDetailParaModel ImageDetailModel { get; set; }
        #endregion 


        /// <summary>
        /// 零件编号
        /// </summary>
        public string PartId
        {
            get { return this._PartId; }
            set
            {
                // Strings are compared by value, so setting the same text again raises no change
                // notification. The other setters below follow the same pattern.
                if (this._PartId == value)
                {
                    return;
                }
                this._PartId = value;
                RaisePropertyChanged("PartId");
            }
        }

        /// <summary>
        /// 零件名称
        /// </summary>
        public string PartName
        {
            get { return this._PartName; }
            set
            {
                if (this._PartName == value)
                {
                    return;
                }
                this._PartName = value;
                RaisePropertyChanged("PartName");
            }
        }

        /// <summary>
        /// 车型
        /// </summary>
        public string SpecBrand
        {
            get { return this._SpecBrand; }
            set
            {
                if (this._SpecBrand == value)
                {
                    return;
                }
                this._SpecBrand = value;
                RaisePropertyChanged("SpecBrand");
            }
        }



        /// <summary>
        /// 品质要求
        /// </summary>
        public ObservableCollection<QualityRequirementMasterModel> QualityRequirementList
        {
            get { return this._QualityRequirementList; }
            set
            {
                // Collections are compared by reference, so only a new collection instance raises
                // a notification. Adding items to the current list relies on its own
                // collection-changed events.
                if (this._QualityRequirementList == value)
                {
                    return;
                }
                this._QualityRequirementList = value;
                RaisePropertyChanged("QualityRequirementList");
            }
        }
 
        /// <summary>
        /// 选择的品质要求
        /// </summary>
        public ObservableCollection<QualityRequirementMasterModel> QualityRequirementCheckList
        {
            get { return this._QualityRequirementCheckList; }
            set
            {
                if (this._QualityRequirementCheckList == value)
                {
                    return;
                }
                this._QualityRequirementCheckList = value;
                RaisePropertyChanged("QualityRequirementCheckList");
            }
        }
 
        /// <summary>
        /// 询价区域
        /// </summary>
        public ObservableCollection<EnquiryAreaModel> EnquiryAreaList
        {
            get { return this._EnquiryAreaList; }
            set
            {
                if (this._EnquiryAreaList == value)
                {
                    return;
                }
                this._EnquiryAreaList = value;
                RaisePropertyChanged("EnquiryAreaList");
            }
        }
 
        /// <summary>
        /// 选择的询价区域
        /// </summary>
        public EnquiryAreaModel SelEnquiryArea
        {
            get { return this._SelEnquiryArea; }
            set
            {
                // The value is usually set by the binding or by the defaults in
                // GetEnquiryClientParameter. SaveInquiring refuses to save while it is null.
                if (this._SelEnquiryArea == value)
                {
                    return;
                }
                this._SelEnquiryArea = value;
                RaisePropertyChanged("SelEnquiryArea");
            }
        }
 

        /// <summary>
        /// 报价区域
        /// </summary>
        public ObservableCollection<QuoteAreaModel> QuoteAreaList
        {
            get { return this._QuoteAreaList; }
            set
            {
                if (this._QuoteAreaList == value)
                {
                    return;
                }
                this._QuoteAreaList = value;
                RaisePropertyChanged("QuoteAreaList");
            }
        }
 

        /// <summary>
        /// 有效期
        /// </summary>
        public ObservableCollection<ExpiryDateModel> ExpiryDateList
        {
            get { return this._ExpiryDateList; }
            set
            {
                if (this._ExpiryDateList == value)
                {
                    return;
                }
                this._ExpiryDateList = value;
                RaisePropertyChanged("ExpiryDateList");
            }
        }
 
        /// <summary>
        /// 选择的有效期
        /// </summary>
        public ExpiryDateModel SelExpiryDate
        {
            get { return this._SelExpiryDate; }
            set
            {
                if (this._SelExpiryDate == value)
                {
                    return;
                }
                // SaveInquiring sends ExpiryDateCode from this item as the order's expiry date.
                this._SelExpiryDate = value;
                RaisePropertyChanged("SelExpiryDate");
            }
        }
 

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return this._Remark; }
            set
            {
                if (this._Remark == value)
                {
                    return;
                }
                this._Remark = value;
                RaisePropertyChanged("Remark");
            }
        }


        /// <summary>
        /// 是否显示询价信息
        /// </summary>
        public Visibility HasInfoVisible
        {
            get { return this._HasInfoVisible; }
            set
            {
                if (this._HasInfoVisible == value)
                {
                    return;
                }
                // Only CloseInfo and GetEnqueryAmoount change this value.
                this._HasInfoVisible = value;
                RaisePropertyChanged("HasInfoVisible");
            }
        }

        /// <summary>
        /// 历史询价数量
        /// </summary>
        public int HisEnquiryAmount
        {
            get { return this._HisEnquiryAmount; }
            set
            {
                if (this._HisEnquiryAmount == value)
                {
                    return;
                }
                this._HisEnquiryAmount = value;
                RaisePropertyChanged("HisEnquiryAmount");
            }
        }


        #endregion 

        #region Commands

        /// <summary>
        /// 打开询价信息
        /// </summary>
        public ICommand OpenEnquiringInfoCmd { get; set; }


        /// <summary>
        /// 关闭询价信息
        /// </summary>
        public ICommand CloseInfoCmd { get; set; } 

        #endregion 

        #region Methods

        /// <summary>
        /// 获取通用询价品质
        /// </summary>
        public void GetCommonQuality()
        {
            // The service call runs on a thread-pool task, so this method returns at once and the
            // list fills later.
            Task.Factory.StartNew(() =>
              {
                  var reList = BaseWcfDataLoader.Instance.QueryCommonQuality();
                  // A null or empty result leaves the list as it is. The list is never cleared, so
                  // calling this method again adds the same qualities a second time.
                  if (reList != null && reList.Count > 0)
                  {
                      foreach (var item in reList)
                      {
                          // Invoke is synchronous, so each item is added on the UI thread before
                          // the loop moves on. There is one dispatcher call per item.
                          CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                          {
                              // Each quality starts unchecked. Selected items reach SaveInquiring
                              // only through QualityRequirementCheckList, not through IsChecked on
                              // this list.
                              this.QualityRequirementList.Add(new QualityRequirementMasterModel()
                              {
                                  IsChecked = false,
                                  QualityCode = item.quality_code,
                                  QualityFullName = item.quality_full_name,
                                  QualityShortName = item.quality_short_name,
                                  Remark = item.remark
                              });
                          }));
                      }
                  }
              });
        }



        /// <summary>
        /// 获取询价下拉列表
        /// </summary>
        public void GetEnquiryClientParameter()
        {
            // This runs as a background task, like GetCommonQuality. It fills the expiry date,
            // inquiry area and quote area lists, then picks default selections.
            Task.Factory.StartNew(() =>
              {
                  var reModel = BaseWcfDataLoader.Instance.GetEnquiryClientParameter();
                  if (reModel != null)
                  {
                      // If OriginalValue is null, all three lists stay empty, but the
                      // default-selection block below still runs. Each lookup there then finds
                      // nothing and sets its selection to null.
                      if (reModel.OriginalValue != null)
                      {
                          #region 询价单有效期
                          if (reModel.OriginalValue.expiry_date != null && reModel.OriginalValue.expiry_date.Count > 0)
                          {
                              foreach (var item in reModel.OriginalValue.expiry_date)
                              {
                                  // Each add is dispatched synchronously, so the expiry date list
                                  // is complete before the default lookup near the end of this
                                  // task reads it.
                                  CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                  {
                                      this.ExpiryDateList.Add(new ExpiryDateModel()
                                      {
                                          ExpiryDateCode = item.expiry_date_code,
                                          ExpiryDateName = item.expiry_date_name
                                      });
                                  }));
                              }

                          }
                          #endregion 


                          #region 用户询价区域
                          // The inquiry areas fill the list that SelEnquiryArea chooses from. The
                          // area code of the chosen item is what SaveInquiring sends.
                          if (reModel.OriginalValue.enquiry_area != null && reModel.OriginalValue.enquiry_area.Count > 0)
                          {
                              foreach (var item in reModel.OriginalValue.enquiry_area)
                              {
                                  CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                  {
                                      this.EnquiryAreaList.Add(new EnquiryAreaModel()
                                      {
                                          EnquiryAreaCode = item.enquiry_area_code,
                                          EnquiryAreaName = item.enquiry_area_name
                                      });
                                  }));
                              }

                          }
                          #endregion 

                          #region 用户报价区域

                          // Quote areas are only loaded here. Nothing in this class selects from
                          // them or sends them.
                          if (reModel.OriginalValue.quote_area != null && reModel.OriginalValue.quote_area.Count > 0)
                          {

                              foreach (var item in reModel.OriginalValue.quote_area)
                              {
                                  CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                  {
                                      this.QuoteAreaList.Add(new QuoteAreaModel()
                                      {
                                          Id = item.id,
                                          FirstChar = item.first_char,
                                          Name = item.name,
                                          Pinyin = item.pinyin,
                                          ShortHand = item.short_hand,
                                          ShortName = item.short_name
                                      });
                                  }));
                              }
                          }

                          #endregion 
                      }


                      #region 客户端用户配置
                      // Applies the user's saved client settings as default selections. They are
                      // matched by code against the lists that were just filled.
                      if (reModel.ClientSettingValue != null && reModel.ClientSettingValue.ClientSettingEnquiry != null)
                      {
                          // FirstOrDefault returns null when no item has the saved code, which
                          // clears any earlier selection. For example, a saved expiry code missing
                          // from the loaded list leaves SelExpiryDate null, and saving will then
                          // ask the user to choose one.
                          this.SelExpiryDate = this.ExpiryDateList.FirstOrDefault(P =>
                              P.ExpiryDateCode == reModel.ClientSettingValue.ClientSettingEnquiry.expiry_date_code);
                          this.SelEnquiryArea = this.EnquiryAreaList.FirstOrDefault(P =>
                              P.EnquiryAreaCode == reModel.ClientSettingValue.ClientSettingEnquiry.enquiry_area_code);

                      }
 
                      #endregion 
                  }
              });
        }

        /// <summary>
        /// 保存询价单
        /// </summary>
        public bool SaveInquiring()
        {
            #region 数据校验
            // The checks run in order: quality, then inquiry area, then expiry date. Only the
            // first one that fails shows a message, and the method returns false without calling
            // the service.
            if (this.QualityRequirementCheckList.Count == 0)
            {
                TopMessage.Error("请选择品质");
                return false;
            }
            if (SelEnquiryArea == null)
            {
                TopMessage.Error("请选择询货区域");
                return false;
            }
            if (this.SelExpiryDate == null)
            {
                TopMessage.Error("请选择询货单有效期");
                return false;
            }
 
            #endregion


            #region 构造参数
            // Builds a JSON string whose "para" value is itself an escaped list of quoted
            // key/value pairs. It takes the VIN, series, year, models, main and sub codes, image
            // id, brand code, group code and manufacturer id. The env, project, area and company
            // keys are sent empty, and imgflg is fixed at "1". The values are joined in as they
            // are, with no escaping.
            string groupDetail = "{\"version\":\"\",\"para\":\"\\\"env\\\":\\\"\\\" , \\\"vincode\\\":\\\"" + VinCode + "\\\" , \\\"series\\\":\\\"" + ImageDetailModel.SeriesCode + "\\\" , \\\"myear\\\":\\\"" + ImageDetailModel.Year + "\\\" , \\\"models\\\":\\\"" + ImageDetailModel.Models + "\\\" , \\\"main\\\":\\\"" + ImageDetailModel.MainCode + "\\\" , \\\"sub\\\":\\\"" + ImageDetailModel.SubCode + "\\\" , \\\"imageid\\\":\\\"" + ImageDetailModel.ImageId + "\\\" , \\\"brandnumber\\\":\\\"" + BrandCode + "\\\" , \\\"grpid\\\":\\\"" + GrpCode + "\\\" , \\\"projectcode\\\":\\\"\\\" , \\\"areacode\\\":\\\"\\\" , \\\"companycode\\\":\\\"\\\" , \\\"imgflg\\\":\\\"1\\\" , \\\"fac_number\\\":\\\"" + ManufacturerId + "\\\"\"}";

            //图片Url
            var imageurl = CommonGlobal.Instance.ImageSvAdd + "Image/Location/" + ManufacturerId + "/" + ImageDetailModel.ImageName;
            // This is a blocking service call on the caller's thread, unlike the loader methods.
            // The area and expiry codes come from selections that were checked as non-null above.
            var reMessage = BaseWcfDataLoader.Instance.CreateEnquiryOrder(new CreateEnquiryOrderCondition()
            {
                enquiry_expiry_date = SelExpiryDate.ExpiryDateCode,
                area = SelEnquiryArea.EnquiryAreaCode,
                brand = Brand,
                brand_code = BrandCode,
                cartype = SpecBrand?.Trim(),
                part_name = PartName,
                part_no = PartId,
                quality_code = string.Join("/", QualityRequirementCheckList.Select(P => P.QualityCode).ToList()),
                quality_name = string.Join("/", QualityRequirementCheckList.Select(P => P.QualityShortName).ToList()),
                remark = Remark,
                vin_code = VinCode,
                grp_code = GrpCode,
                grp_name = GrpName,
                manufacturer_id = ManufacturerId,
                manufacturer_name = ManufacturerName,
                image_group_detail = groupDetail,
                real_image_url = imageurl
            });

            #endregion

            //保存成功
            return reMessage == "1";
        }

        /// <summary>
        /// 打开询价信息
        /// </summary>
        public void OpenEnquiringInfo()
        {

            // The query string carries the current token, the user id and this part's PartId, with
            // status fixed to all, so the page shows this part's inquiries in every status. The
            // values are not URL-encoded.
            var enquiryUrl = CommonGlobal.Instance.EnquiryWebUrl+"/iepc/myInquiry/index.html?t=" + CommonGlobal.Instance.LsToken + "&tid=" + CommonGlobal.Instance.TimUserId + "&q=" + PartId+"&status=all";

            // Publishes the URL through the shared event, and subscribers decide how to open it.
            // The window is closed only after publishing.
            OpenInquiryEvent.Instance.Publish(enquiryUrl);

            this.MainWindow.Close();
        }

        /// <summary>
        /// 关闭询价信息
        /// </summary>
        public void CloseInfo()
        {
            // Only hides the panel. HisEnquiryAmount keeps its value.
            this.HasInfoVisible = Visibility.Collapsed;
        }


        /// <summary>
        /// 获取询价数量
        /// </summary>
        public void GetEnqueryAmoount()
        {
            // Runs synchronously on the caller's thread and blocks until the service replies.
            this.HisEnquiryAmount = BaseWcfDataLoader.Instance.UserEnquiryHistoryAmount(this.PartId);
            // The panel is shown only for a positive count. For example, a count of 3 makes it
            // visible, while 0 keeps it collapsed.
            this.HasInfoVisible = this.HisEnquiryAmount > 0 ? Visibility.Visible : Visibility.Collapsed;

        }
       


        #endregion 
    }
}
