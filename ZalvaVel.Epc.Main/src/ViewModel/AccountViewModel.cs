/*
 * Backs an account and settings screen in WPF through change-notifying properties: login details,
 * balances, version text, QR code images, notification settings, a third-party API key binding and
 * default brand and series lists. Most loaders start a Task.Factory task that calls
 * BaseWcfDataLoader, then marshal image creation and collection changes to the UI dispatcher held
 * by CommonGlobal. The API binding part works as a small state machine. GetThirdAccessInfo,
 * Binding, Update and UnBinding move the buttons between the bound and unbound states through
 * SetButtonStatus, and they rely on the view having assigned TxtKey and TxtSecret. Selecting tab
 * index 4 starts QueryBrandList, whose first selected brand drives GetVehicle to fill the series
 * list from a cache.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Infrastructure;
using ZalvaVel.Util;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuoteGrpModel = ZalvaVel.Epc.Models.Models.QuoteGrpModel;

namespace ZalvaVel.Epc.Main.ViewModel
{
    /// <summary>
    /// Change notification comes from Prism's NotificationObject, and each setter passes its
    /// property name as a string, so a renamed property must have its string renamed too, or the
    /// view stops updating.
    /// </summary>
    public class AccountViewModel : NotificationObject
    {
        /// <summary>
        /// Only copies values from the global singletons and wires the commands. No server call is
        /// made here, so balances, QR codes, API keys and brands stay empty until their loader
        /// methods are called.
        /// </summary>
        public AccountViewModel()
        {
            // LoginName must already be set on Global before this constructor runs, because the
            // length check below reads it.
            LoginName = Global.Instance.LoginName;

            // The user name shown is the last two characters of the login name. For example,
            // "zhangsan" gives "an", and login names of two characters or fewer are shown whole.
            if (LoginName.Length > 2)
            {
                UserName = LoginName.Substring(LoginName.Length - 2, 2);
            }
            else
            {
                UserName = LoginName;
            }
            // This records when the view model is built, not a time taken from the server.
            LoginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // AdminPhone and CompanyName are read once here. A later change in CommonGlobal is not
            // seen unless the property is assigned again.
            AdminPhone = CommonGlobal.Instance.AdminPhone;

            // Each AccountViewModel builds its own permission view model, so instances of this
            // class do not share permission state.
            ProgramPermissionVM = new ProgramPermissionViewModel();

            CompanyName = CommonGlobal.Instance.CompanyName;
            // The API binding commands are created here, so they exist before the view binds to
            // BindingCmd, UpdateCmd and UnBindingCmd.
            ErpApiCommand();
        }

        private string _CompanyName;
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName
        {
            get { return _CompanyName; }
            set
            {
                // String == compares ordinally and is case-sensitive, so a change in letter case
                // alone still stores the value and raises the notification.
                if (_CompanyName == value)
                {
                    return;
                }
                _CompanyName = value;
                RaisePropertyChanged("CompanyName");
            }
        }
        /// <summary>
        /// Starts with a fixed placeholder text rather than null, so the view has something to show
        /// before a state is assigned.
        /// </summary>
        private string licenseState = "未知";
        /// <summary>
        /// 申请授权状态
        /// </summary>
        public string LicenseState
        {
            get { return licenseState; }
            set
            {
                licenseState = value;
            }
        }
        /// <summary>
        /// Unlike the guarded setters further down, this one raises PropertyChanged on every
        /// assignment, even when the amount is the same.
        /// </summary>
        private decimal _AvailableAmount;
        /// <summary>
        /// 帐户余额
        /// </summary>
        public decimal AvailableAmount
        {
            get { return _AvailableAmount; }
            set
            {
                // Assigning 10.5m twice raises two notifications, because there is no equality
                // check.
                _AvailableAmount = value;
                RaisePropertyChanged("AvailableAmount");
            }
        }
        private decimal _ObliAmount;
        /// <summary>
        /// 累计缴费金额
        /// </summary>
        public decimal ObliAmount
        {
            get { return _ObliAmount; }
            set
            {
                _ObliAmount = value;
                RaisePropertyChanged("ObliAmount");
            }
        }
        private string loginName;
        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName
        {
            get { return loginName; }
            set
            {
                loginName = value;
                RaisePropertyChanged("LoginName");
            }
        }

        /// <summary>
        /// Held as preformatted text, so the view shows exactly the string the constructor built
        /// and does no date formatting of its own.
        /// </summary>
        private string loginTime;
        /// <summary>
        /// 登录时间
        /// </summary>
        public string LoginTime
        {
            get { return loginTime; }
            set
            {
                loginTime = value;
                RaisePropertyChanged("LoginTime");
            }
        }
        private string serverAddress;
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerAddress
        {
            get { return serverAddress; }
            set
            {
                serverAddress = value;
                RaisePropertyChanged("ServerAddress");
            }
        }
        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// This field and most of the Visibility fields below start Collapsed, so their areas stay
        /// hidden until code shows them.
        /// </summary>
        private Visibility successfulVisible = Visibility.Collapsed;
        public Visibility SuccessfulVisible
        {
            get { return successfulVisible; }
            set
            {
                successfulVisible = value;
                RaisePropertyChanged("SuccessfulVisible");
            }
        }
        private Visibility faileVisible = Visibility.Collapsed;
        public Visibility FaileVisible
        {
            get { return faileVisible; }
            set
            {
                faileVisible = value;
                RaisePropertyChanged("FaileVisible");
            }
        }
        private Visibility validateVisible = Visibility.Collapsed;
        public Visibility ValidateVisible
        {
            get { return validateVisible; }
            set
            {
                validateVisible = value;
                RaisePropertyChanged("ValidateVisible");
            }
        }

        private ProgramPermissionViewModel _ProgramPermissionVM;
        public ProgramPermissionViewModel ProgramPermissionVM
        {
            get { return _ProgramPermissionVM; }
            set
            {
                _ProgramPermissionVM = value;
                RaisePropertyChanged("ProgramPermissionVM");
            }
        }

        private Visibility permissiveDetailVisible = Visibility.Collapsed;
        /// <summary>
        /// 授权明细可见状态
        /// </summary>
        public Visibility PermissiveDetailVisible
        {
            get { return permissiveDetailVisible; }
            set { permissiveDetailVisible = value; RaisePropertyChanged("PermissiveDetailVisible"); }
        }

        private Visibility gridRechargeVisible = Visibility.Collapsed;
        /// <summary>
        /// 在线充值功能可见状态
        /// </summary>
        public Visibility GridRechargeVisible
        {
            get { return gridRechargeVisible; }
            set { gridRechargeVisible = value; RaisePropertyChanged("GridRechargeVisible"); }
        }

        /// <summary>
        /// This field has no initializer, so it starts at default(Visibility). That is Visible, the
        /// enum's zero value, so this area shows from the start while most other areas start
        /// hidden.
        /// </summary>
        private Visibility balanceDetailVisible;
        /// <summary>
        /// 成功余额可见状态
        /// </summary>
        public Visibility BalanceDetailVisible
        {
            get { return balanceDetailVisible; }
            set { balanceDetailVisible = value; RaisePropertyChanged("BalanceDetailVisible"); }
        }

        /// <summary>
        /// This one also has no initializer and so starts Visible, unlike the payment button
        /// visibility, which starts Collapsed.
        /// </summary>
        private Visibility rechargeVisible;
        /// <summary>
        /// 充值功能中按钮可见状态
        /// </summary>
        public Visibility RechargeVisible
        {
            get { return rechargeVisible; }
            set { rechargeVisible = value; RaisePropertyChanged("RechargeVisible"); }
        }

        private Visibility gridPaymentVisible = Visibility.Collapsed;
        /// <summary>
        /// 在线缴费功能可见状态
        /// </summary>
        public Visibility GridPaymentVisible
        {
            get { return gridPaymentVisible; }
            set { gridPaymentVisible = value; RaisePropertyChanged("GridPaymentVisible"); }
        }

        private Visibility paymentDetailVisible = Visibility.Collapsed;
        /// <summary>
        /// 缴费成功可见状态
        /// </summary>
        public Visibility PaymentDetailVisible
        {
            get { return paymentDetailVisible; }
            set { paymentDetailVisible = value; RaisePropertyChanged("PaymentDetailVisible"); }
        }

        private Visibility paymentVisible = Visibility.Collapsed;
        /// <summary>
        /// 缴费功能中按钮可见状态
        /// </summary>
        public Visibility PaymentVisible
        {
            get { return paymentVisible; }
            set { paymentVisible = value; RaisePropertyChanged("PaymentVisible"); }
        }

        private Visibility msgInfoVisible = Visibility.Collapsed;
        /// <summary>
        /// 销售信息可见状态
        /// </summary>
        public Visibility MsgInfoVisible
        {
            get { return msgInfoVisible; }
            set { msgInfoVisible = value; RaisePropertyChanged("MsgInfoVisible"); }
        }

        private Visibility userManagerVisible = Visibility.Collapsed;
        /// <summary>
        /// 用户管理界面可见状态
        /// </summary>
        public Visibility UserManagerVisible
        {
            get { return userManagerVisible; }
            set { userManagerVisible = value; RaisePropertyChanged("UserManagerVisible"); }
        }

        /// <summary>
        /// Starts true, so the refresh button is usable before any code changes it.
        /// </summary>
        private bool refreshIsEnabled = true;
        /// <summary>
        /// 刷新按钮是否可用
        /// </summary>
        public bool RefreshIsEnabled
        {
            get { return refreshIsEnabled; }
            set
            {
                refreshIsEnabled = value;
                RaisePropertyChanged("RefreshIsEnabled");
            }
        }

        /// <summary>
        /// Starts Collapsed. The equality guard means that setting the same visibility again raises
        /// nothing.
        /// </summary>
        private Visibility _XcxCodeVisibility = Visibility.Collapsed;
        public Visibility XcxCodeVisibility
        {
            get
            {
                return _XcxCodeVisibility;
            }

            set
            {
                if (_XcxCodeVisibility == value)
                {
                    return;
                }

                _XcxCodeVisibility = value; RaisePropertyChanged("XcxCodeVisibility");
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldPwd"></param>
        /// <param name="newPwd"></param>
        /// <returns></returns>
        public bool UpdatePassword(string oldPwd, string newPwd)
        {
            // The call runs on the caller's thread with no task, so a UI caller waits for the
            // server reply before the message appears.
            var result = BaseWcfDataLoader.Instance.ChangeUserPassword(oldPwd, newPwd);
            if (result != null)
            {
                // Only the status text "1" counts as success. Any other status, including null or
                // empty, falls to the error branch.
                if (result.Status == "1")
                {
                    TopMessage.Info("密码修改成功");
                    return true;
                }
                else
                {
                    // The server's own message text is shown as it is. If the message is empty, an
                    // empty error is shown.
                    TopMessage.Error(result.Message);
                }
            }
            else
            {
                // A null result gets a fixed error text, because there is no server message to
                // show.
                TopMessage.Error("更新密码失败");
            }
            // True is returned only from the success branch, so both error paths end here with
            // false.
            return false;
        }
        private string _ProductVersion;
        /// <summary>
        /// 软件版本
        /// </summary>
        public string ProductVersion
        {
            get
            {
                return _ProductVersion;
            }

            set
            {
                _ProductVersion = value;
                RaisePropertyChanged("ProductVersion");
            }
        }

        private string _DBVersion;
        /// <summary>
        /// 数据库版本
        /// </summary>
        public string DBVersion
        {
            get { return _DBVersion; }
            set
            {
                _DBVersion = value;
                RaisePropertyChanged("DBVersion");
            }
        }

        private string _CopyRight;
        /// <summary>
        /// 版权声明
        /// </summary>
        public string CopyRight
        {
            get { return _CopyRight; }
            set
            {
                _CopyRight = value;
                RaisePropertyChanged("CopyRight");
            }
        }

        private string _StoreToken;
        /// <summary>
        /// 店铺口令
        /// </summary>
        public string StoreToken
        {
            get { return _StoreToken; }
            set
            {
                _StoreToken = value;

                // The visibility is updated before StoreToken is raised, so a null, empty or
                // whitespace token always hides the token area.
                StoreTokenVisible = string.IsNullOrWhiteSpace(_StoreToken) ? Visibility.Collapsed : Visibility.Visible;
                RaisePropertyChanged("StoreToken");
            }
        }

        /// <summary>
        /// Normally driven by the StoreToken setter. Setting it directly also works, and it keeps
        /// that value until StoreToken is assigned again.
        /// </summary>
        private Visibility storeTokenVisible = Visibility.Collapsed;
        public Visibility StoreTokenVisible
        {
            get { return storeTokenVisible; }
            set
            {
                storeTokenVisible = value; RaisePropertyChanged("StoreTokenVisible");
            }
        }

        private string svType;
        public string SvType
        {
            get { return svType; }
            set { svType = value; RaisePropertyChanged("SvType"); }
        }

        /// <summary>
        /// Kept as text, so the view shows whatever string is assigned, with no number formatting.
        /// </summary>
        private string _CarBeanAmount;
        public string CarBeanAmount
        {
            get { return _CarBeanAmount; }
            set
            {
                if (_CarBeanAmount == value)
                {
                    return;
                }

                _CarBeanAmount = value;
                RaisePropertyChanged("CarBeanAmount");
            }
        }

        /// <summary>
        /// Filled by the constructor from the last two characters of LoginName. The guard skips the
        /// notification when the same short name is assigned again.
        /// </summary>
        private string _UserName;
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set
            {
                if (_UserName == value)
                {
                    return;
                }

                _UserName = value;
                RaisePropertyChanged("UserName");
            }
        }

        private string _RecommendCode;
        /// <summary>
        /// 推荐码
        /// </summary>
        public string RecommendCode
        {
            get { return _RecommendCode; }
            set
            {
                if (_RecommendCode == value)
                {
                    return;
                }

                _RecommendCode = value;
                RaisePropertyChanged("RecommendCode");
            }
        }

        private string _AdminPhone;
        /// <summary>
        /// 管理员手机
        /// </summary>
        public string AdminPhone
        {
            get { return _AdminPhone; }
            set
            {
                if (_AdminPhone == value)
                {
                    return;
                }

                _AdminPhone = value;
                RaisePropertyChanged("AdminPhone");
            }
        }

        /// <summary>
        /// Set only by GetDimensionalCode from the app binding link, and always on the UI
        /// dispatcher.
        /// </summary>
        private ImageSource _DisplayImage;
        /// <summary>
        /// 微信识别码
        /// </summary>
        public ImageSource DisplayImage
        {
            get { return _DisplayImage; }
            set
            {
                _DisplayImage = value;
                RaisePropertyChanged("DisplayImage");
            }
        }

        /// <summary>
        /// Set only by GetMiniCode, which builds it on the UI dispatcher after it reads the link on
        /// a worker task.
        /// </summary>
        private ImageSource _MiniDisplayImage;
        /// <summary>
        /// 微信识别码
        /// </summary>
        public ImageSource MiniDisplayImage
        {
            get { return _MiniDisplayImage; }
            set
            {
                _MiniDisplayImage = value;
                RaisePropertyChanged("MiniDisplayImage");
            }
        }

        /// <summary>
        /// Set by GetDimensionalCode from the download link. Because of the guard, assigning the
        /// same ImageSource instance again raises nothing.
        /// </summary>
        private ImageSource _PhoneDisplayImage;
        /// <summary>
        /// 手机下载二维码
        /// </summary>
        public ImageSource PhoneDisplayImage
        {
            get { return _PhoneDisplayImage; }
            set
            {
                if (_PhoneDisplayImage == value)
                {
                    return;
                }

                _PhoneDisplayImage = value; RaisePropertyChanged("PhoneDisplayImage");
            }
        }

        /// <summary>
        /// Starts as the text "0.00", so the bonus shows zero before QueryCurrentCompanyProfitInfo
        /// has any result.
        /// </summary>
        private string _SurplusBonus = "0.00";
        /// <summary>
        /// 奖金余额
        /// </summary>
        public string SurplusBonus
        {
            get { return _SurplusBonus; }
            set
            {
                if (_SurplusBonus == value)
                {
                    return;
                }

                _SurplusBonus = value;
                RaisePropertyChanged("SurplusBonus");
            }
        }

        /// <summary>
        /// Holds the count as text exactly as the server sent it. QueryCurrentCompanyProfitInfo
        /// writes it with no parsing.
        /// </summary>
        private string _UsedTime;
        /// <summary>
        /// 累计提取次数
        /// </summary>
        public string UsedTime
        {
            get { return _UsedTime; }
            set
            {
                if (_UsedTime == value)
                {
                    return;
                }

                _UsedTime = value;
                RaisePropertyChanged("UsedTime");
            }
        }

        private string _SurplusTimes;
        /// <summary>
        /// 剩余提取次数
        /// </summary>
        public string SurplusTimes
        {
            get { return _SurplusTimes; }
            set
            {
                if (_SurplusTimes == value)
                {
                    return;
                }

                _SurplusTimes = value;
                RaisePropertyChanged("SurplusTimes");
            }
        }

        /// <summary>
        /// QueryCurrentCompanyProfitInfo sets this to false when profit data comes back and to true
        /// when the query returns null.
        /// </summary>
        private bool _IsNewUser;
        /// <summary>
        /// 是否新用户
        /// </summary>
        public bool IsNewUser
        {
            get { return _IsNewUser; }
            set
            {
                if (_IsNewUser == value)
                {
                    return;
                }

                _IsNewUser = value;
                RaisePropertyChanged("IsNewUser");
            }
        }

        /// <summary>
        /// 查询奖金收益信息
        /// </summary>
        public CompanyBonunsMaster_Model BonusModel
        {
            // Holds the last non-null entity from QueryCurrentCompanyProfitInfo. It raises no
            // notification, and a later null result leaves the earlier entity in place.
            get; set;
        }

        /// <summary>
        /// 生成二维码链接
        /// </summary>
        public void GetDimensionalCode()
        {
            // A null, empty or whitespace link skips the image, so DisplayImage keeps whatever it
            // held before.
            string link = CommonGlobal.Instance.AppBindingStr;
            if (!string.IsNullOrWhiteSpace(link))
            {
                // Invoke blocks until the UI thread has built the image. This method has no task
                // of its own, so the caller waits for both images.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    DisplayImage = CommonBase.CreateDimensionalCode(link);
                }));
            }
            // The same local is reused for the second link. Each link is checked on its own, so
            // one blank link does not stop the other image.
            link = CommonGlobal.Instance.AppDownloadStr;
            if (!string.IsNullOrWhiteSpace(link))
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    PhoneDisplayImage = CommonBase.CreateDimensionalCode(link);
                }));
            }
        }

        /// <summary>
        /// 获取小程序二维码
        /// </summary>
        public void GetMiniCode()
        {
            // The link is read on a worker task and only the image creation goes to the UI thread,
            // so the caller returns at once.
            Task.Factory.StartNew(() =>
                {
                    string link = CommonGlobal.Instance.MiniProgramDomain;
                    if (!string.IsNullOrWhiteSpace(link))
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            MiniDisplayImage = CommonBase.CreateDimensionalCode(link);
                        }));
                    }
                }
            );
        }

        /// <summary>
        /// 查询奖金收益信息
        /// </summary>
        public void QueryCurrentCompanyProfitInfo()
        {
            Task.Factory.StartNew(() =>
            {
                // The profit query runs on the worker thread, so the property setters below also
                // run off the UI thread.
                var entity = BaseWcfDataLoader.Instance.QueryCurrentCompanyProfitInfo();
                if (entity != null)
                {
                    // IsNewUser is cleared before the other fields are copied, so a view bound to
                    // it switches state first.
                    IsNewUser = false;
                    BonusModel = entity;
                    // These four values are copied straight from the entity, and the bonus is the
                    // only one corrected when blank. A null share code or count is stored as null.
                    RecommendCode = entity.share_code;
                    SurplusBonus = entity.surplus_bonus;
                    UsedTime = entity.used_time;
                    SurplusTimes = entity.surplus_times;

                    // A blank bonus from the server is shown as "0.00", the same as the initial
                    // value.
                    if (string.IsNullOrWhiteSpace(SurplusBonus))
                    {
                        SurplusBonus = "0.00";
                    }
                }
                else
                {
                    // Only IsNewUser changes here. RecommendCode, the bonus and the counts keep
                    // the values from any earlier successful query.
                    IsNewUser = true;
                }
            });
        }

        /// <summary>
        /// Starts at 0, so the default brand tab at index 4 loads nothing until the view moves to
        /// it.
        /// </summary>
        private int _SelIndex;
        /// <summary>
        /// 系统设置Tabcontrol索引
        /// </summary>
        public int SelIndex
        {
            get
            {
                return _SelIndex;
            }
            set
            {
                if (_SelIndex == value)
                {
                    return;
                }

                // The change is raised before the tab handler runs, and the handler runs only when
                // the index really changes, so selecting the same tab twice does not reload it.
                _SelIndex = value; RaisePropertyChanged("SelIndex");
                // Runs on the thread that set SelIndex. QueryBrandList starts its own task, so
                // this call returns quickly.
                TabControlSelectedIndexChaned();
            }
        }

        private string _EnquiryExpiryDate;
        /// <summary>
        /// 询价过期时间
        /// </summary>
        public string EnquiryExpiryDate
        {
            get { return _EnquiryExpiryDate; }
            set
            {
                if (_EnquiryExpiryDate == value)
                {
                    return;
                }

                _EnquiryExpiryDate = value;
                RaisePropertyChanged("EnquiryExpiryDate");
            }
        }
        private string _EnquiryExpiryArea;
        /// <summary>
        /// 询价过期区域
        /// </summary>
        public string EnquiryExpiryArea
        {
            get { return _EnquiryExpiryArea; }
            set
            {
                if (_EnquiryExpiryArea == value)
                {
                    return;
                }

                _EnquiryExpiryArea = value;
                RaisePropertyChanged("EnquiryExpiryArea");
            }
        }

        private string _QuoteExpiryDate;
        /// <summary>
        /// 报价过期时间
        /// </summary>
        public string QuoteExpiryDate
        {
            get { return _QuoteExpiryDate; }
            set
            {
                if (_QuoteExpiryDate == value)
                {
                    return;
                }

                _QuoteExpiryDate = value;
                RaisePropertyChanged("QuoteExpiryDate");
            }
        }
        private List<ClientSettingQuoteArea_Model> _QuoteExpiryArea;
        /// <summary>
        /// 报价过期区域
        /// </summary>
        public List<ClientSettingQuoteArea_Model> QuoteExpiryArea
        {
            get
            {
                return _QuoteExpiryArea;
            }
            set
            {
                // A List is compared by reference, so a new list with the same items still raises
                // the notification and the same list object raises nothing.
                if (_QuoteExpiryArea == value)
                {
                    return;
                }

                _QuoteExpiryArea = value;
                RaisePropertyChanged("QuoteExpiryArea");
            }
        }
        private int _EnqueryMessageShowDuration;
        /// <summary>
        /// 询价通知显示时间(秒)
        /// </summary>
        public int EnqueryMessageShowDuration
        {
            get { return _EnqueryMessageShowDuration; }
            set
            {
                // This setter has no minimum, unlike QuoteMessageShowDuration, so zero and
                // negative durations are stored as given.
                if (_EnqueryMessageShowDuration == value)
                {
                    return;
                }

                _EnqueryMessageShowDuration = value;
                RaisePropertyChanged("EnqueryMessageShowDuration");
            }
        }
        private int _QuoteMessageShowDuration;
        /// <summary>
        /// 报价通知显示时间(秒)
        /// </summary>
        public int QuoteMessageShowDuration
        {
            get { return _QuoteMessageShowDuration; }
            set
            {
                // Values below 1 second are ignored and the last accepted duration is kept.
                if (_QuoteMessageShowDuration == value || value < 1)
                {
                    return;
                }

                _QuoteMessageShowDuration = value;
                RaisePropertyChanged("QuoteMessageShowDuration");
            }
        }
        private List<QuoteGrpModel> _QuoteGrpList;
        /// <summary>
        /// 过期报价时间
        /// </summary>
        public List<QuoteGrpModel> QuoteGrpList
        {
            get
            {
                return _QuoteGrpList;
            }
            set
            {
                // As with QuoteExpiryArea, only a different list instance counts as a change.
                // Items changed inside the same list raise nothing.
                if (_QuoteGrpList == value)
                {
                    return;
                }

                _QuoteGrpList = value;
                RaisePropertyChanged("QuoteGrpList");
            }
        }
        private bool _QuoteVoiceOpen;
        /// <summary>
        /// 报价通知打开
        /// </summary>
        public bool QuoteVoiceOpen
        {
            get { return _QuoteVoiceOpen; }
            set
            {
                if (_QuoteVoiceOpen == value)
                {
                    return;
                }

                // Read by SaveCommonParameter, which sends it to the server as "1" or "0".
                _QuoteVoiceOpen = value;
                RaisePropertyChanged("QuoteVoiceOpen");
            }
        }
        private bool _QuoteVoiceClose;
        /// <summary>
        /// 报价通知关闭
        /// </summary>
        public bool QuoteVoiceClose
        {
            get { return _QuoteVoiceClose; }
            set
            {
                if (_QuoteVoiceClose == value)
                {
                    return;
                }

                _QuoteVoiceClose = value;
                RaisePropertyChanged("QuoteVoiceClose");
            }
        }
        private bool _MsgVoiceOpen;
        /// <summary>
        /// 消息通知打开
        /// </summary>
        public bool MsgVoiceOpen
        {
            get { return _MsgVoiceOpen; }
            set
            {
                if (_MsgVoiceOpen == value)
                {
                    return;
                }

                // SaveCommonParameter copies this value into CommonGlobal.NewMsgVoiceOpen, a
                // global with a different name.
                _MsgVoiceOpen = value;
                RaisePropertyChanged("MsgVoiceOpen");
            }
        }
        private bool _MsgVoiceClose;
        /// <summary>
        /// 消息通知关闭
        /// </summary>
        public bool MsgVoiceClose
        {
            get { return _MsgVoiceClose; }
            set
            {
                if (_MsgVoiceClose == value)
                {
                    return;
                }

                _MsgVoiceClose = value;
                RaisePropertyChanged("MsgVoiceClose");
            }
        }
        private bool _EnqueryVoiceOpen;
        /// <summary>
        /// 询价通知打开
        /// </summary>
        public bool EnqueryVoiceOpen
        {
            get { return _EnqueryVoiceOpen; }
            set
            {
                if (_EnqueryVoiceOpen == value)
                {
                    return;
                }

                _EnqueryVoiceOpen = value;
                RaisePropertyChanged("EnqueryVoiceOpen");
            }
        }

        private bool _EnqueryVoiceClose;
        /// <summary>
        /// 询价通知关闭
        /// </summary>
        public bool EnqueryVoiceClose
        {
            get { return _EnqueryVoiceClose; }
            set
            {
                if (_EnqueryVoiceClose == value)
                {
                    return;
                }

                _EnqueryVoiceClose = value;
                RaisePropertyChanged("EnqueryVoiceClose");
            }
        }

        /// <summary>
        /// 获取询价报价客户端参数
        /// </summary>
        public void GetEnquiryClientParameter()
        {
            Task.Factory.StartNew(() =>
            {
                // The whole load runs on a worker task, and the caller gets no signal when it
                // finishes.
                var setting = BaseWcfDataLoader.Instance.GetEnquiryClientParameter();
                if (setting != null)
                {
                    // cret_flag "1" shows the has-certificate area and "0" shows the
                    // not-certificate area. Any other value, or no value, hides both areas.
                    HasCretVisible = setting.cret_flag == "1" ? Visibility.Visible : Visibility.Collapsed;
                    NotCretVisible = setting.cret_flag == "0" ? Visibility.Visible : Visibility.Collapsed;
                    // Each nested part is checked for null on its own. A missing enquiry or quote
                    // part leaves that group of properties at its earlier values.
                    if (setting.ClientSettingValue != null)
                    {
                        if (setting.ClientSettingValue.ClientSettingEnquiry != null)
                        {
                            EnquiryExpiryDate = setting.ClientSettingValue.ClientSettingEnquiry.expiry_date_name;
                            EnquiryExpiryArea = setting.ClientSettingValue.ClientSettingEnquiry.enquiry_area_name;
                        }
                        if (setting.ClientSettingValue.ClientSettingQuote != null)
                        {
                            QuoteExpiryDate = setting.ClientSettingValue.ClientSettingQuote.expiry_date_name;
                            // The quote area code list from the server is assigned as the list
                            // itself, so QuoteExpiryArea and the setting object share the same
                            // list instance.
                            QuoteExpiryArea = setting.ClientSettingValue.ClientSettingQuote.quote_area_code;
                            QuoteGrpList = setting.ClientSettingValue.ClientSettingQuote.quote_grp;
                        }
                    }
                }
            });
        }
        /// <summary>
        /// 保存通知参数
        /// </summary>
        public void SaveCommonParameter()
        {
            // The lambda reads the properties when the task runs, not when it is queued, so edits
            // made in between are the ones saved.
            Task.Factory.StartNew(() =>
            {
                // Both the global value and the server update run on the background task, in the
                // order shown.
                CommonGlobal.Instance.EnqueryMessageShowDuration = EnqueryMessageShowDuration;
                // Each setting goes to the server under its own fixed parameter code. Durations
                // are sent as plain integer text, for example 5 becomes "5".
                BaseWcfDataLoader.Instance.UpdateCommonParameter("XIC013001", EnqueryMessageShowDuration.ToString());

                CommonGlobal.Instance.QuoteMessageShowDuration = QuoteMessageShowDuration;
                BaseWcfDataLoader.Instance.UpdateCommonParameter("XIC013002", QuoteMessageShowDuration.ToString());

                CommonGlobal.Instance.EnqueryVoiceOpen = EnqueryVoiceOpen;
                // Switches are sent as "1" for true and "0" for false, so a flag that is set
                // becomes "1".
                BaseWcfDataLoader.Instance.UpdateCommonParameter("XIC013003", EnqueryVoiceOpen ? "1" : "0");

                CommonGlobal.Instance.QuoteVoiceOpen = QuoteVoiceOpen;
                BaseWcfDataLoader.Instance.UpdateCommonParameter("XIC013004", QuoteVoiceOpen ? "1" : "0");

                CommonGlobal.Instance.NewMsgVoiceOpen = MsgVoiceOpen;
                BaseWcfDataLoader.Instance.UpdateCommonParameter("XIC013005", MsgVoiceOpen ? "1" : "0");
            });
        }

        /// <summary>
        /// Only GetEnquiryClientParameter sets this, and it is Visible only when cret_flag is
        /// exactly "1".
        /// </summary>
        private Visibility _HasCretVisible = Visibility.Collapsed;
        public Visibility HasCretVisible
        {
            get
            {
                return _HasCretVisible;
            }
            set
            {
                if (_HasCretVisible == value)
                {
                    return;
                }
                _HasCretVisible = value; RaisePropertyChanged("HasCretVisible");
            }
        }
        private Visibility _NotCretVisible = Visibility.Collapsed;
        public Visibility NotCretVisible
        {
            get { return _NotCretVisible; }
            set
            {
                if (_NotCretVisible == value)
                {
                    return;
                }

                _NotCretVisible = value;
                RaisePropertyChanged("NotCretVisible");
            }
        }

        #region Api绑定
        /// <summary>
        /// Wires the three binding commands to their handlers. Called once from the constructor.
        /// </summary>
        public void ErpApiCommand()
        {
            // DelegateCommand built with an action alone can always execute, so button enabling
            // comes only from the separate IsEnabled properties set by SetButtonStatus.
            BindingCmd = new DelegateCommand(Binding);
            UpdateCmd = new DelegateCommand(Update);
            UnBindingCmd = new DelegateCommand(UnBinding);
        }

        /// <summary>
        /// Becomes read-only in the bound state through ApiKeyIsReadOnly, and UnBinding clears it
        /// to empty.
        /// </summary>
        private string _ApiKey;
        public string ApiKey
        {
            get
            {
                return _ApiKey;
            }

            set
            {
                if (_ApiKey == value)
                {
                    return;
                }

                _ApiKey = value; RaisePropertyChanged("ApiKey");
            }
        }
        /// <summary>
        /// Compared with OldApiSecret by Update. It is assigned together with OldApiSecret when
        /// loaded, so a fresh load always counts as unchanged.
        /// </summary>
        private string _ApiSecret;
        public string ApiSecret
        {
            get
            {
                return _ApiSecret;
            }

            set
            {
                if (_ApiSecret == value)
                {
                    return;
                }

                _ApiSecret = value; RaisePropertyChanged("ApiSecret");
            }
        }
        /// <summary>
        /// Status text for the binding actions. Because of the guard, the same message twice in a
        /// row raises the notification only once.
        /// </summary>
        private string _MsgInfo;
        public string MsgInfo
        {
            get
            {
                return _MsgInfo;
            }

            set
            {
                if (_MsgInfo == value)
                {
                    return;
                }

                _MsgInfo = value; RaisePropertyChanged("MsgInfo");
            }
        }

        /// <summary>
        /// Binding, update and unbind all start false, so every button stays disabled until
        /// GetThirdAccessInfo or one of the commands calls SetButtonStatus.
        /// </summary>
        private bool _BindingIsEnabled;
        /// <summary>
        /// 启用绑定
        /// </summary>
        public bool BindingIsEnabled
        {
            get
            {
                return _BindingIsEnabled;
            }

            set
            {
                if (_BindingIsEnabled == value)
                {
                    return;
                }

                _BindingIsEnabled = value; RaisePropertyChanged("BindingIsEnabled");
            }
        }
        private bool _UnBindingIsEnabled;
        /// <summary>
        /// 启用解绑
        /// </summary>
        public bool UnBindingIsEnabled
        {
            get
            {
                return _UnBindingIsEnabled;
            }

            set
            {
                if (_UnBindingIsEnabled == value)
                {
                    return;
                }

                _UnBindingIsEnabled = value; RaisePropertyChanged("UnBindingIsEnabled");
            }
        }
        private bool _UpdateIsEnabled;
        /// <summary>
        /// 启用修改
        /// </summary>
        public bool UpdateIsEnabled
        {
            get
            {
                return _UpdateIsEnabled;
            }

            set
            {
                if (_UpdateIsEnabled == value)
                {
                    return;
                }

                _UpdateIsEnabled = value; RaisePropertyChanged("UpdateIsEnabled");
            }
        }

        /// <summary>
        /// Always the opposite of the binding button state after SetButtonStatus. It starts false,
        /// so the key is editable before the first load.
        /// </summary>
        private bool _ApiKeyIsReadOnly;
        public bool ApiKeyIsReadOnly
        {
            get
            {
                return _ApiKeyIsReadOnly;
            }

            set
            {
                if (_ApiKeyIsReadOnly == value)
                {
                    return;
                }

                _ApiKeyIsReadOnly = value; RaisePropertyChanged("ApiKeyIsReadOnly");
            }
        }

        /// <summary>
        /// The secret as last loaded from the server. Update compares against it to refuse a save
        /// that changes nothing.
        /// </summary>
        public string OldApiSecret
        {
            get;
            set;
        }
        /// <summary>
        /// 绑定CommandAPI共用
        /// </summary>
        public TextBox TxtKey
        {
            // The view must assign TxtKey and TxtSecret before any command or GetThirdAccessInfo
            // runs, because Validate and the command handlers call Focus on them.
            get; set;
        }
        /// <summary>
        /// 绑定CommandAPI共用
        /// </summary>
        public TextBox TxtSecret
        {
            get; set;
        }

        /// <summary>
        /// Assigned by ErpApiCommand in the constructor. The public setter lets other code replace
        /// the command after construction.
        /// </summary>
        public ICommand BindingCmd
        {
            get; set;
        }
        public ICommand UpdateCmd
        {
            get; set;
        }
        public ICommand UnBindingCmd
        {
            get; set;
        }

        /// <summary>
        /// 查询绑定的Key Secret
        /// </summary>
        public void GetThirdAccessInfo()
        {
            Task.Factory.StartNew(() =>
            {
                // The result goes through an as cast, so null, or anything that is not a JObject,
                // takes the unbound branch below.
                dynamic set = BaseWcfDataLoader.Instance.GetThirdAccessInfo() as Newtonsoft.Json.Linq.JObject;
                if (set != null)
                {
                    // Read through dynamic member access on the JObject, and each token is cast to
                    // string. Any other field returned by the server is ignored.
                    ApiKey = (string)set.ApiKey;
                    ApiSecret = OldApiSecret = (string)set.ApiSecret;
                    // SetButtonStatus(false, true, true) disables the bind button, enables update
                    // and unbind, and makes the key read-only.
                    SetButtonStatus(false, true, true);
                }
                else
                {
                    // Focus is moved through the application dispatcher because this code runs on
                    // a worker task.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        // TxtKey must already be assigned, and the view must have its controls
                        // built, before this runs on the unbound path.
                        TxtKey.Focus();
                    }));
                    // SetButtonStatus(true, false, false) is the unbound state: only binding is
                    // allowed, and the key field is editable.
                    SetButtonStatus(true, false, false);
                }
            });
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            // ApiKey is checked first, so when both fields are blank only the ApiKey message is
            // shown and the focus goes to the key box.
            if (string.IsNullOrWhiteSpace(ApiKey))
            {
                MsgInfo = "ApiKey不能为空";
                TxtKey.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(ApiSecret))
            {
                MsgInfo = "ApiSecret不能为空";
                // Whitespace-only input counts as blank here, so "   " fails the same way as an
                // empty secret.
                TxtSecret.Focus(); return false;
            }
            return true;
        }

        /// <summary>
        /// 绑定
        /// </summary>
        public void Binding()
        {
            // Runs on the thread that executes the command. The server call in
            // BindingThirdAccessInfo is synchronous, so the button waits for the reply.
            if (!Validate()) return;
            if (BindingThirdAccessInfo())
            {
                MsgInfo = "店铺绑定成功";
                TopMessage.Info(MsgInfo);
                // After a successful bind the screen goes to the bound state, and the key cannot
                // be edited until it is unbound.
                SetButtonStatus(false, true, true);
                TxtSecret.Focus();
            }
            else
            {
                // A failed bind only sets the message. The buttons stay in the unbound state, so
                // the user can edit and try again.
                MsgInfo = "店铺绑定失败";
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void Update()
        {
            // The same Validate checks as Binding run first, so a blank key or secret never
            // reaches the comparison below.
            if (!Validate()) return;
            // The same secret as the one loaded is refused before any server call.
            if (OldApiSecret == ApiSecret)
            {
                MsgInfo = "ApiSecret未改动";
                TxtSecret.Focus();
                return;
            }
            // Update calls the same server method as Binding, with the current key and the new
            // secret.
            if (BindingThirdAccessInfo())
            {
                MsgInfo = "店铺绑定更新成功";
                TopMessage.Info(MsgInfo);
                TxtSecret.Focus();
            }
            else
            {
                // On failure the buttons stay in the bound state and the edited secret stays in
                // the field.
                MsgInfo = "店铺绑定更新失败";
            }
        }

        /// <summary>
        /// 绑定ApiKey ApiSecret
        /// </summary>
        private bool BindingThirdAccessInfo()
        {
            // Sends whatever ApiKey and ApiSecret hold at call time. Both Binding and Update run
            // Validate first, so both are non-blank here.
            return BaseWcfDataLoader.Instance.BindingThirdAccessInfo(ApiKey, ApiSecret);
        }

        /// <summary>
        /// 解绑
        /// </summary>
        public void UnBinding()
        {
            // Validation comes before the dialog, so a blank key or secret never brings up the
            // confirmation prompt.
            if (!Validate()) return;
            // The prompt warns that unbinding clears the linked parts data. Only a Cancel result
            // stops the unbind, and OK goes on to the server call.
            if (MessageBox.Show("解绑会清空对接的配件数据,请谨慎操作\n是否确定解绑?", "解绑提示", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.Cancel) return;

            // Unbinding sends the key and secret shown in the fields, not OldApiSecret, so an
            // edited secret is what the server receives.
            if (BaseWcfDataLoader.Instance.UnBindingThirdAccessInfo(ApiKey, ApiSecret))
            {
                MsgInfo = "店铺解绑成功";
                TopMessage.Info(MsgInfo);
                // After a successful unbind the fields are cleared and the screen goes back to the
                // unbound state, ready for a new bind.
                ApiKey = ApiSecret = string.Empty;
                SetButtonStatus(true, false, false);
                TxtKey.Focus();
            }
            else
            {
                // On failure the fields and the bound button state are left as they were.
                MsgInfo = "店铺解绑失败";
            }
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="bindingStatus">绑定按钮状态</param>
        /// <param name="updateStatus">更新按钮状态</param>
        /// <param name="unbindingStatus">解绑按钮状态</param>
        private void SetButtonStatus(bool bindingStatus, bool updateStatus, bool unbindingStatus)
        {
            // Sets all three buttons on each call, so callers always give a full state. Only the
            // two combinations (false, true, true) and (true, false, false) are used here.
            BindingIsEnabled = bindingStatus;
            UpdateIsEnabled = updateStatus;
            UnBindingIsEnabled = unbindingStatus;
            // Binding enabled gives an editable key. For example, (true, false, false) gives
            // ApiKeyIsReadOnly false and (false, true, true) gives true.
            ApiKeyIsReadOnly = !bindingStatus;
        }
        #endregion

        #region 默认品牌

        /// <summary>
        /// 品牌数据
        /// </summary>
        public List<RepairBrandJsonModel> RepairBrandCache { get; set; }

        /// <summary>
        /// 查询默认品牌中
        /// </summary>
        public bool IsQueryBrandList
        {
            // Set and cleared only by QueryBrandList. It is a plain property, so it raises no
            // notification for the view.
            get; set;
        }

        /// <summary>
        /// Loads the default brands and series once per request. The server returns flat brand and
        /// series rows, which are kept in RepairBrandCache. Only the distinct brands go into
        /// BrandList, and the series are picked out later by GetVehicle.
        /// </summary>
        public void QueryBrandList()
        {
            Task.Factory.StartNew(() =>
            {
                // IsQueryBrandList is set while a load is running, so a second request made
                // meanwhile returns at once instead of clearing and refilling the lists twice.
                if (IsQueryBrandList) return;

                // The cache is reset before the query, so a failed or empty query leaves no series
                // of an earlier load behind.
                RepairBrandCache = new List<RepairBrandJsonModel>();
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // BrandList is an ObservableCollection bound to the view, so it is changed
                    // only through the UI dispatcher. Invoke waits until the clear is done.
                    BrandList.Clear();
                }));

                IsQueryBrandList = true;
                try
                {
                    // The result is stored in the cache as well, because GetVehicle filters the
                    // cache when SelectedBrand changes below.
                    var lst = RepairBrandCache = BaseWcfDataLoader.Instance.QueryBrandSettingParameter();
                    // When the query returns null, the null-conditional Count gives null, and null
                    // > 0 is false. So a null result is treated like an empty one.
                    if (lst?.Count > 0)
                    {
                        // Grouping on the id and name pair gives one entry per brand. For example,
                        // rows (1,"A",s1), (1,"A",s2) and (2,"B",s3) give brands 1 and 2.
                        var lstBrand = lst.GroupBy(P => new { P.brand_id, P.brand_name });
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            foreach (var item in lstBrand)
                            {
                                // Each group key gives one brand entry, with brand_id as its id
                                // and brand_name as its name, added in the order the groups first
                                // appear.
                                BrandList.Add(new RepairBrandNameModel() { id = item.Key.brand_id, name = item.Key.brand_name });
                            }
                        }));
                        // Setting the first brand runs GetVehicle, so the series list is filled as
                        // soon as the brands are shown. When the list is empty nothing is
                        // selected.
                        SelectedBrand = BrandList.FirstOrDefault();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The flag is cleared in finally, so an exception from the query, which the
                    // catch above ignores, never blocks later loads.
                    IsQueryBrandList = false;
                }
            });
        }

        /// <summary>
        /// The collection instance is created once and is cleared and filled in place, so the view
        /// keeps the same bound object across loads.
        /// </summary>
        private ObservableCollection<RepairBrandNameModel> _BrandList = new ObservableCollection<RepairBrandNameModel>();
        /// <summary>
        /// 品牌列表
        /// </summary>
        public ObservableCollection<RepairBrandNameModel> BrandList
        {
            get
            {
                return _BrandList;
            }
            set
            {
                if (_BrandList == value)
                {
                    return;
                }

                _BrandList = value; RaisePropertyChanged("BrandList");
            }
        }
        /// <summary>
        /// Compared by reference. QueryBrandList builds new model objects on each load, so picking
        /// the first brand after a reload always counts as a change.
        /// </summary>
        private RepairBrandNameModel _SelectedBrand;
        /// <summary>
        /// 选中品牌
        /// </summary>
        public RepairBrandNameModel SelectedBrand
        {
            get
            {
                return _SelectedBrand;
            }
            set
            {
                // Setting SelectedBrand requires RepairBrandCache to be filled and the new value
                // to be non-null, because GetVehicle reads both.
                if (_SelectedBrand == value)
                {
                    return;
                }

                // Every change of brand, including the one made by QueryBrandList, reloads
                // VehicleList.
                _SelectedBrand = value; RaisePropertyChanged("SelectedBrand");
                GetVehicle();
            }
        }

        /// <summary>
        /// Filled only by GetVehicle, always through the UI dispatcher, and cleared in place on
        /// each change of brand.
        /// </summary>
        private ObservableCollection<RepairVehicleNameModel> _VehicleList = new ObservableCollection<RepairVehicleNameModel>();
        public ObservableCollection<RepairVehicleNameModel> VehicleList
        {
            get
            {
                return _VehicleList;
            }

            set
            {
                if (_VehicleList == value)
                {
                    return;
                }

                _VehicleList = value; RaisePropertyChanged("VehicleList");
            }
        }

        /// <summary>
        /// Rebuilds the series list for SelectedBrand from RepairBrandCache without a server call,
        /// so QueryBrandList must have filled the cache first. The Clear runs through Invoke, which
        /// blocks until the UI thread has done it, so old series are gone before new ones are
        /// added.
        /// </summary>
        private void GetVehicle()
        {
            // When SelectedBrand is set on the UI thread, Invoke runs the clear directly on that
            // thread, so the same path works from both the view and the worker task.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                VehicleList.Clear();
            }));

            // One cache row exists per brand and series pair, so this keeps every series of the
            // selected brand, in cache order.
            var lst = RepairBrandCache.Where(P => P.brand_id == SelectedBrand.id).ToList();
            // ToList never returns null, so this check only skips the UI call when the brand has
            // no series rows and leaves VehicleList empty.
            if (lst?.Count > 0)
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {

                    foreach (var item in lst)
                    {
                        // Each cached row gives one series entry. With cache rows (1,"A",s1),
                        // (1,"A",s2) and (2,"B",s3) and brand 1 selected, VehicleList ends as s1
                        // then s2.
                        VehicleList.Add(new RepairVehicleNameModel() { id = item.series_id, name = item.series_name });
                    }
                }));
            }
        }
        #endregion

        #region "业务设置"

        /// <summary>
        /// Tab index 4 is the default brand tab. Its data is loaded only when the tab is selected,
        /// and is loaded again each time the tab is selected.
        /// </summary>
        private void TabControlSelectedIndexChaned()
        {
            // Every other tab index does nothing here.
            if (SelIndex == 4)
            {
                //加载默认品牌
                QueryBrandList();
            }
        }
        #endregion
    }
}
