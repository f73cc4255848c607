/*
 * Backs a dialog for editing and publishing an OE part price offer. The user enters an OE code,
 * part data, a contact and a list of brand rows, and the view model checks them and sends them to
 * remote services. OeCode feeds PartId, and SelectedUser feeds the phone and other contact fields.
 * Save and Publish both go through SavePublish, which runs ValidateUI (including a remote OE check
 * through OeCheck) before building brand records and saving; a positive returned id is kept in
 * PublishId so Publish can then publish that record. LoadUserList and GetBrandType fill lists
 * through the shared UI dispatcher, and Publish needs CurWindow set because it closes the dialog
 * through it.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Command;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class EditPublishPriceViewModel : NotificationObject
    {
        public EditPublishPriceViewModel()
        {
            this.OeBrandList = new ObservableCollection<OeBrandModel>();
            this.UserList = new ObservableCollection<UserSimpleModel>();

            this.OEValidateCmd = new DelegateCommand(OEValidate);
            this.SaveCmd = new DelegateCommand(Save);
            this.PublishCmd = new DelegateCommand(Publish);
        }
        public Window CurWindow { get; set; }
        public int WindowStatus { get; set; }
        /// <summary>
        /// Id of the record being edited. SavePublish sends it with each save and replaces it with
        /// the id the service returns when that id is positive, so repeated saves target the same
        /// record.
        /// </summary>
        public long PublishId{ get; set;}

        private string title;
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                this.RaisePropertyChanged("Title");
            }
        }
        private bool oeCodeIsEnable;
        public bool OeCodeIsEnable
        {
            get
            {
                return oeCodeIsEnable;
            }
            set
            {
                oeCodeIsEnable = value;
                this.RaisePropertyChanged("OeCodeIsEnable");
            }
        }
        private string oeCode;
        public string OeCode
        {
            get
            {
                return oeCode;
            }
            set
            {
                oeCode = value;
                // A non-blank code is also copied into PartId, overwriting any part code typed
                // before. A blank or null code leaves PartId as it was.
                if (!string.IsNullOrWhiteSpace(this.OeCode))
                {
                    this.PartId = this.OeCode;
                }
                this.RaisePropertyChanged("OeCode");
            }
        }
        private string partId;
        public string PartId
        {
            get
            {
                return partId;
            }
            set
            {
                partId = value;
                this.RaisePropertyChanged("PartId");
            }
        }

        private string partName;
        public string PartName
        {
            get
            {
                return partName;
            }
            set
            {
                partName = value;
                this.RaisePropertyChanged("PartName");
            }
        }
        private string partSpec;
        public string PartSpec
        {
            get
            {
                return partSpec;
            }
            set
            {
                partSpec = value;
                this.RaisePropertyChanged("PartSpec");
            }
        }

        private string phoneNum;
        public string PhoneNum
        {
            get
            {
                return phoneNum;
            }
            set
            {
                phoneNum = value;
                this.RaisePropertyChanged("PhoneNum");
            }
        }
        private string qq;
        public string QQ
        {
            get
            {
                return qq;
            }
            set
            {
                qq = value;
                this.RaisePropertyChanged("QQ");
            }
        }
        private string weChart;
        public string WeChart
        {
            get
            {
                return weChart;
            }
            set
            {
                weChart = value;
                this.RaisePropertyChanged("WeChart");
            }
        }
        private string publisher;
        public string Publisher
        {
            get
            {
                return publisher;
            }
            set
            {
                publisher = value;
                this.RaisePropertyChanged("Publisher");
            }
        }
        /// <summary>
        /// Sent with every save. Publish sets it from the logged-in user only after its own save
        /// has been sent.
        /// </summary>
        public Int64 PublisherId
        {
            get;set;
        }
        public ObservableCollection<OeBrandModel> OeBrandList
        {
            get;
            set;
        }
        public ObservableCollection<UserSimpleModel> UserList
        {
            get;
            set;
        }
        private UserSimpleModel selectedUser;
        public UserSimpleModel SelectedUser
        {
            get
            {
                return selectedUser;
            }
            set
            {
                selectedUser = value;
                // Contact fields are refreshed before the change notification. Setting null keeps
                // the previous phone and other contact values, because SetUserInfo skips a null
                // user.
                SetUserInfo();
                this.RaisePropertyChanged("SelectedUser");
            }
        }
        private bool oeValidate;
        /// <summary>
        /// Result of the last remote OE check. It is true only when the service confirmed the code,
        /// and OeCheck leaves it unchanged when the code is blank.
        /// </summary>
        public bool OeValidate
        {
            get
            {
                return oeValidate;
            }
            set
            {
                oeValidate = value;
                this.RaisePropertyChanged("OeValidate");
            }
        }
        /// <summary>
        /// OE原厂件信息（原厂编码在上面  不用再记录）
        /// </summary>
        public OeOrigInfoModel OeOriModel
        {
            get;
            set;
        }
        //====================存储的数据结果=====================//
        private bool isSave;
        /// <summary>
        /// Set to true after a successful save and not reset anywhere in this class. Its setter
        /// raises no change notification.
        /// </summary>
        public bool IsSave
        {
            get
            {
                return isSave;
            }
            set
            {
                isSave = value;
            }
        }
        /// <summary>
        /// 可见的报价相关属性，包括配件名称、配件规格                      
        /// </summary>
        private Visibility oeInfoVisible = Visibility.Collapsed;
        public Visibility OeInfoVisible
        {
            get
            {
                return oeInfoVisible;
            }
            set
            {
                oeInfoVisible = value;
                this.RaisePropertyChanged("OeInfoVisible");
            }
        }
        public ICommand OEValidateCmd
        {
            get; set;
        }
        public ICommand SaveCmd
        {
            get; set;
        }
        public ICommand PublishCmd
        {
            get; set;
        }
        #region 事件方法

        //数据校验   
        public bool ValidateUI()
        {
            // Checks stop at the first failure, and each failure shows its own message, so at most
            // one error is reported per call.
            if (string.IsNullOrWhiteSpace(this.OeCode))
            {
                TopMessage.Error("OE码不能为空");
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.PartId))
            {
                TopMessage.Error("配件编码不能为空");
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.PartName))
            {
                TopMessage.Error("配件名称不能为空");
                return false;
            }
            // Runs the remote check without a success message. OeCheck already shows any failure,
            // so a false OeValidate just returns here.
            OeCheck(false);
            if (!this.OeValidate)
            {
                return false;
            }
            /*联系人校验*/
            if (this.SelectedUser == null)
            {
                TopMessage.Error(string.Format("联系人不能为空"));
                return false;
            }
            //品质列表要求必填
            if (this.OeBrandList.Count == 0)
            {
                TopMessage.Error(string.Format("品质列表不能为空"));
                return false;
            }
            // Row numbers shown to the user start at 1. For example, a zero price on the third row
            // reports row 3.
            int i = 1;
            foreach (OeBrandModel itemModel in this.OeBrandList)
            {
                if (itemModel.SelBrandType == null)
                {
                    TopMessage.Error(string.Format("第{0}行品质不能为空", i));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(itemModel.BrandName))
                {
                    TopMessage.Error(string.Format("第{0}行品牌不能为空", i));
                    return false;
                }
                // Zero and negative prices are both rejected.
                if (itemModel.Price <= 0)
                {
                    TopMessage.Error(string.Format("第{0}行价格必须大于0", i));
                    return false;
                }
                i++;
            }
            return true;
        }

        public void GetBrandType()
        {
            // The shared brand type list is loaded only when it is null or empty; otherwise the
            // cached list is reused. If the loader returns nothing, the list stays empty and the
            // next call tries again.
            if (CommonGlobal.Instance.BrandTypeList == null || CommonGlobal.Instance.BrandTypeList.Count == 0)
            {
                CommonGlobal.Instance.BrandTypeList = new List<EpcDictModel>();
                List<EpcDictModel> lstGetDicModel = DataLoader.GetDictList("DIC016");
                if (lstGetDicModel != null && lstGetDicModel.Count > 0)
                {
                    foreach (EpcDictModel item in lstGetDicModel)
                    {
                        // Each item is added through the UI dispatcher, with one Invoke per item.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            CommonGlobal.Instance.BrandTypeList.Add(item);
                        }));
                    }
                }
            }
        }
        public void LoadUserList(long id = 0)
        {
            // Returns at once. Users are loaded on a background task, and the contact is chosen
            // afterwards: id > 0 picks that user, and 0 picks the logged-in user, falling back to
            // the only user when exactly one exists.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                List<UserSimpleModel> lstResult = BaseWcfDataLoader.Instance.GetAllUesr();
                if (lstResult != null && lstResult.Count > 0)
                {
                    foreach (UserSimpleModel item in lstResult)
                    {
                        // Each add goes through the UI dispatcher because this code runs on a
                        // worker task.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            UserList.Add(item);
                        }));
                    }
                    //id（由任务列表传入的发布人ID，如果不是传入0）
                    if (id > 0)
                    {
                        // If no user has that id, SelectedUser becomes null and no fallback
                        // applies.
                        this.SelectedUser = UserList.FirstOrDefault(P => P.Id == id);
                    }
                    else //如果是0表示当前用户发布
                    {
                        try
                        {
                            // The conversion runs inside the lambda for each user. If UserId
                            // cannot be converted, the exception is swallowed and SelectedUser
                            // stays null, which leads to the single-user fallback below.
                            this.SelectedUser = this.UserList.FirstOrDefault(P => P.Id == Convert.ToInt64(CommonGlobal.Instance.UserId));
                        }
                        catch { }
                        if (this.SelectedUser == null && UserList.Count == 1)
                        {
                            this.SelectedUser = UserList[0];
                        }
                    }
                }
            });
        }

        public void SetUserInfo()
        {
            // Called from the SelectedUser setter to copy that user's contact details into the
            // editable fields.
            if (this.SelectedUser != null)
            {
                this.PhoneNum = this.SelectedUser.UserPhone;
                this.QQ = this.SelectedUser.UserQQ;
                this.WeChart = this.SelectedUser.UserWX;
            }
        }

        /// <summary>
        /// OE校验检测
        /// </summary>
        public void OeCheck(bool showSucMsg = true)
        {
            if (string.IsNullOrWhiteSpace(this.OeCode))
            {
                TopMessage.Error("OE码不能为空");
                return;
            }
            // CheckOrigPart has three results: true means an original code, false means it is not,
            // and null means the check itself failed. OeValidate becomes true only for true.
            bool? _bOriValid = DataLoader.CheckOrigPart(this.OeCode);
            this.OeValidate = _bOriValid.HasValue && _bOriValid.Value == true;
            if (_bOriValid.HasValue && _bOriValid.Value == false)
            {
                TopMessage.Error(string.Format("OE码 {0} 不是原厂码", this.OeCode));
                return;
            }
            if (!_bOriValid.HasValue)
            {
                TopMessage.Error(string.Format("OE码 {0} 检测失败", this.OeCode));
                return;
            }
            if (_bOriValid.HasValue && _bOriValid.Value == true)
            {
                // The success message is optional. ValidateUI passes false, so a save shows only
                // the save message.
                if (showSucMsg)
                {
                    TopMessage.Info(string.Format("OE码 {0} 是原厂码", this.OeCode));
                }
            }
        }

        /// <summary>
        /// OE联网校验
        /// </summary>
        public void OEValidate()
        {
            // Handler of OEValidateCmd. Unlike validation during save, it also shows the success
            // message.
            OeCheck(true);
        }

        /// <summary>
        /// 保存编辑结果
        /// </summary>
        /// <returns></returns>
        public void Save()
        {
            if (this.SavePublish())
            {
                TopMessage.Info("保存成功");
            }
        }
        public bool SaveAndExt()
        {
            // Same as Save, but returns whether the save succeeded so the caller can act on the
            // result.
            bool isSuc = SavePublish();
            if (isSuc)
            {
                TopMessage.Info("保存成功");
            }
            return isSuc;
        }
        public bool SavePublish()
        {
            // Validation must pass first. It also guarantees that SelectedUser and every row's
            // SelBrandType are non-null for the code below.
            if (!ValidateUI())//基本校验
            {
                return false;
            }
            List<EpcOeBrandModel> brandList = new List<EpcOeBrandModel>();
            // Each row becomes a service record, with the chosen brand type sent as its DictCode.
            foreach (OeBrandModel item in this.OeBrandList)
            {
                EpcOeBrandModel brandModel = new EpcOeBrandModel();
                brandModel.Id = item.Id;
                brandModel.PublishId = item.PublishId;
                brandModel.BrandType = item.SelBrandType.DictCode;
                brandModel.BrandName = item.BrandName;
                brandModel.PublishPrice = item.Price;
                brandModel.PublishDescription = item.Remark;
                brandList.Add(brandModel);
            }
            // A result of zero or less counts as failure and leaves PublishId and IsSave
            // unchanged.
            Int64 _PublishId = BaseWcfDataLoader.Instance.SavePublishPart(this.PublishId, this.OeCode, this.PartId, this.PartName, this.PartSpec, "DIC015001", this.PublisherId, this.SelectedUser.Id, brandList,this.OeOriModel);
            if (_PublishId > 0)
            {
                this.PublishId = _PublishId;
                this.IsSave = true;
            }
            return _PublishId > 0;
        }

        /// <summary>
        /// 发布信息
        /// </summary>
        public void Publish()
        {
            // Publishing always saves first, so current edits are stored and PublishId holds the
            // id returned by the service.
            if (!SavePublish())
            {
                return;
            }
            // These are set after the save above has been sent, so they affect the view and later
            // saves, not that save.
            this.Publisher = CommonGlobal.Instance.LoginName;
            this.PublisherId = Convert.ToInt64(CommonGlobal.Instance.UserId);
            List<Int64> ids = new List<long>() { this.PublishId };
            if (BaseWcfDataLoader.Instance.PublishPart(ids))
            {
                TopMessage.Info("发布成功");
                // Setting DialogResult closes a window shown as a dialog, so CurWindow must be set
                // before publishing.
                CurWindow.DialogResult = true;
            }
        }
        #endregion
    }
}
