/*
 * Runs the login window: password, queue-wait and third-party sign-in, plus the store registration
 * and store binding panels, and the rotating login advert. Every sign-in starts in LoginProc. It
 * reads the store id, area code and server address from the ZalvaVelEpcClient registry keys, then
 * calls LoginFunc on a background task and retries once with a freshly looked-up server address.
 * On success it copies the server reply into the global singletons and closes the dialog through
 * MainWindow.DialogResult. Registration and binding write those same registry keys, and login
 * refuses to proceed until they are present. Slow server calls run on Task or thread-pool threads,
 * while ObservableCollection changes go through Global.Instance.UIDispatcher.
 */
using ZalvaVel.Common.Control.AutoCompleteTextbox;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Main.Modules;
using ZalvaVel.Epc.Main.Utils;
using ZalvaVel.Epc.Main.Views;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Enum;
using ZalvaVel.Infrastructure.Modules;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.Util;
using Hardcodet.Wpf.TaskbarNotification;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Timer = System.Timers.Timer;

namespace ZalvaVel.Epc.Main.ViewModel
{
    /// <summary>
    /// Properties raise change notifications by a literal name string, so renaming a property also
    /// means renaming the string passed to RaisePropertyChanged, or bindings stop updating.
    /// </summary>
    public class LoginViewModel : NotificationObject
    {
        private string loginUserName;
        private string loginDoningText;
        private string phoneTooltip;
        private bool btnStoreRegEnabled;
        private string storeName;

        /// <summary>
        /// The registration and binding panels start hidden; StoreReg, RegRepair, RegPart and
        /// StoreBinding show them, and the Close methods hide them again.
        /// </summary>
        private Visibility storeBindingVisible = Visibility.Collapsed;
        private Visibility storeRegVisible = Visibility.Collapsed;
        /// <summary>
        /// Doubles as a re-entry guard. LoginProc returns at once while this is false, and only the
        /// end of an attempt, a finished queue wait or GiveUpLogin sets it back to true.
        /// </summary>
        private bool loadBtnIsEnabled = true;
        private Visibility storeNameVisible = Visibility.Collapsed;

        private string _LoginAdImage;

        /// <summary>
        /// Rotation slots for the login advert. An advert appears once per second of its duration,
        /// as built in GetLoginAd and read by Timer_Elapsed.
        /// </summary>
        public List<AdvModel> HomeAdList { get; set; } = new List<AdvModel>();

        private AreaModel _CurArea;
        private string _RegCompanyUser;
        private string _RegSecurityCode;
        private string RegcompanyName;
        private string Regcontractor;
        private string Regphone;
        private string Regqq;
        private string regWeChat;
        private string regAddress;
        private string RegoperatingRange;
        private string _RegRemark;
        private string _RegDoningText;
        private bool _RegIsErrorText;
        private Visibility _RegLoginErrorTextVisibility = Visibility.Collapsed;
        /// <summary>
        /// Label shown on the registration SMS button when no countdown runs; RegOnSMSSend replaces
        /// it with the remaining seconds and restores it when the countdown ends.
        /// </summary>
        private string _RegSMSText = "获取";
        private bool _RegIsSMSEnabled = true;
        private UserModel _SelSalesMan;
        /// <summary>
        /// Starts as true and is sent as IsEpcUser "1" or "0" in the registration request.
        /// </summary>
        private bool isEpcUser = true;
        private Visibility defAreaVisible = Visibility.Collapsed;
        private Visibility repairAreaVisible = Visibility.Collapsed;
        private string _BdCompanyUser;
        private string _BdCompanyIdentityCode;
        private string _BdDoningText;
        private bool _BdIsErrorText;
        private Visibility _BdLoginErrorTextVisibility = Visibility.Collapsed;
        private string _BdSecurityCode;
        private string _BdSMSText = "获取";
        private bool _BdIsSMSEnabled = true;

        /// <summary>
        /// Holds 0, 1 or 2. It picks the registration layout in SetRegViewVisible, and in Register
        /// it picks the photo checks and several request fields.
        /// </summary>
        private int selRegType;
        private string cardIdDisp;
        private string businessLicenseDisp;
        private string storePhoneDisp;
        private Visibility selRegTypeVisible = Visibility.Collapsed;
        private Visibility operSeriesVisible = Visibility.Collapsed;
        private Visibility photoVisible = Visibility.Collapsed;
        /// <summary>
        /// Starting layout heights only; SetRegViewVisible overwrites both whenever SelRegType is
        /// set to 0, 1 or 2.
        /// </summary>
        private int blockHeight = 5;
        private int wrapTextBlockHeight = 50;
        private bool regBtnIsEnabled = true;

        private ImageSource _WxImageSource;

        private bool _IsOpenWechat;

        /// <summary>
        /// Ticks once a second on a thread-pool thread to rotate the login advert. StartAd creates
        /// it once and StopAd stops and disposes it.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// Commands are wired before Initial creates the series collections. The three photo
        /// commands keep the previous display path when ChoosePhoto returns null, so cancelling the
        /// file dialog leaves an earlier choice in place.
        /// </summary>
        public LoginViewModel()
        {
            AreaList = new ObservableCollection<AreaModel>();
            SalesManList = new ObservableCollection<UserModel>();
            LoginCmd = new DelegateCommand(Login);
            StoreBindingCmd = new DelegateCommand(StoreBinding);
            StoreRegCmd = new DelegateCommand(StoreReg);
            CloseStoreBindingCmd = new DelegateCommand(CloseStoreBinding);
            CloseStoreRegCmd = new DelegateCommand(CloseStoreReg);
            BdSMSSendCmd = new DelegateCommand(BdOnSMSSend);
            ProBindingStoreCmd = new DelegateCommand(ProStoreBinding);
            RegSMSSendCmd = new DelegateCommand(RegOnSMSSend);
            ProRegStoreCmd = new DelegateCommand(Register);
            RemoteHelpCommand = new DelegateCommand(RemoteHelp);
            QQHelpCommand = new DelegateCommand(QQHelp);
            FindPasswordCmd = new DelegateCommand(FindPassword);
            RegRepairCmd = new DelegateCommand(RegRepair);
            RegPartCmd = new DelegateCommand(RegPart);
            ChooseCardIdCmd = new DelegateCommand(() => CardIdDisp = ChoosePhoto("carid.jpg") ?? CardIdDisp);
            ChooseBusinessLicenseCmd = new DelegateCommand(() => BusinessLicenseDisp = ChoosePhoto("businesslicense.jpg") ?? BusinessLicenseDisp);
            ChooseStorePhoneCmd = new DelegateCommand(() => StorePhoneDisp = ChoosePhoto("storephone.jpg") ?? StorePhoneDisp);
            GiveUpLoginCmd = new DelegateCommand(GiveUpLogin);
            OpenWXLoginCmd = new DelegateCommand(OpenWXLogin);
            OpenQQLoginCmd = new DelegateCommand(OpenQQLogin);
            Initial();
        }

        public ICommand RemoteHelpCommand { get; set; }
        public ICommand QQHelpCommand { get; set; }
        public ICommand LoginCmd { get; set; }
        public ICommand CloseCmd { get; set; }
        public ICommand StoreBindingCmd { get; set; }
        public ICommand StoreRegCmd { get; set; }
        public ICommand CloseStoreBindingCmd { get; set; }
        public ICommand ProBindingStoreCmd { get; set; }
        public ICommand CloseStoreRegCmd { get; set; }
        public ICommand ProRegStoreCmd { get; set; }
        public ICommand FindPasswordCmd { get; set; }
        public ICommand OpenWXLoginCmd { get; set; }
        public ICommand OpenQQLoginCmd { get; set; }


        /// <summary>
        /// Set from outside. Register, ShowReg and CloseStoreReg read AreaUC, and the dialogs and
        /// the final DialogResult use MainWindow as owner.
        /// </summary>
        public AreaSelUserControl AreaUC { get; set; }
        public Window MainWindow { get; set; }

        public string LoginUserName
        {
            get { return loginUserName; }
            set
            {
                loginUserName = value;
                RaisePropertyChanged("LoginUserName");
            }
        }

        /// <summary>
        /// Raises no change notification. Login requires it to be non-blank, LoginFunc hashes it
        /// with Md5Helper before sending, and SaveUserAndClose stores it only when auto-save is on.
        /// </summary>
        public string LoginPwd { get; set; }

        public string LoginDoningText
        {
            get { return loginDoningText; }
            set
            {
                loginDoningText = value;
                RaisePropertyChanged("LoginDoningText");
            }
        }

        /// <summary>
        /// Read fresh on each access from ZalvaVelBase; this is the same value LoginFunc reports to
        /// the server.
        /// </summary>
        public string ProductVersion
        {
            get { return ZalvaVelBase.GetAppCurrentVersion(); }
        }

        public Visibility StoreBindingVisible
        {
            get { return storeBindingVisible; }
            set
            {
                storeBindingVisible = value;
                RaisePropertyChanged("StoreBindingVisible");
            }
        }

        public Visibility StoreRegVisible
        {
            get { return storeRegVisible; }
            set
            {
                storeRegVisible = value;
                RaisePropertyChanged("StoreRegVisible");
            }
        }

        public string PhoneTooltip
        {
            // Falls back to the fixed hotline label while Global.Instance.PhoneHelpNum is blank,
            // even when a tooltip has been stored; ShowHelpPhoneNum fills the number and then sets
            // the full text.
            get => string.IsNullOrWhiteSpace(Global.Instance.PhoneHelpNum) ? "客服热线" : phoneTooltip;
            set
            {
                phoneTooltip = value;
                RaisePropertyChanged("PhoneTooltip");
            }
        }

        /// <summary>
        /// OpenThirdLogin refuses third-party login while this is true. A successful Register sets
        /// it to false.
        /// </summary>
        public bool BtnStoreRegEnabled
        {
            get { return btnStoreRegEnabled; }
            set
            {
                btnStoreRegEnabled = value;
                RaisePropertyChanged("BtnStoreRegEnabled");
            }
        }

        public bool LoadBtnIsEnabled
        {
            get { return loadBtnIsEnabled; }
            set
            {
                loadBtnIsEnabled = value;
                RaisePropertyChanged("LoadBtnIsEnabled");
            }
        }

        public string StoreName
        {
            get { return storeName; }
            set
            {
                storeName = value;
                RaisePropertyChanged("StoreName");
            }
        }

        public Visibility StoreNameVisible
        {
            get { return storeNameVisible; }
            set
            {
                storeNameVisible = value;
                RaisePropertyChanged("StoreNameVisible");
            }
        }

        /// <summary>
        /// One run flag shared by both SMS countdowns. Either send sets it, and CloseStoreReg or
        /// CloseStoreBinding clear it, which ends whichever countdown loop is running.
        /// </summary>
        public bool StartTimeFlg { get; set; }

        public string LoginAdImage
        {
            get { return _LoginAdImage; }
            set
            {
                // The equality check skips redundant notifications when the same image path is
                // assigned again.
                if (_LoginAdImage == value) return;
                _LoginAdImage = value;
                RaisePropertyChanged("LoginAdImage");
            }
        }

        #region 店铺注册页面

        public ICommand RegSMSSendCmd { get; set; }

        public PasswordBox PwdBox1 { get; set; }
        public PasswordBox PwdBox2 { get; set; }

        public ObservableCollection<AreaModel> AreaList { get; set; }
        /// <summary>
        /// Register takes the area from the AreaUC view model's AreaRegCode, not from this
        /// property; CloseStoreReg resets it to null.
        /// </summary>
        public AreaModel CurArea
        {
            get { return _CurArea; }
            set
            {
                _CurArea = value;
                RaisePropertyChanged("CurArea");
            }
        }
        /// <summary>
        /// Setting the login phone also overwrites RegPhone, so the contact phone follows it until
        /// RegPhone is edited afterwards.
        /// </summary>
        public string RegCompanyUser
        {
            get { return _RegCompanyUser; }
            set
            {
                _RegCompanyUser = value;
                RaisePropertyChanged("RegCompanyUser");
                RegPhone = value;//绑定登陆用户
            }
        }
        /// <summary>
        /// These do not notify. Register requires them to be equal and 6 to 12 characters long, and
        /// CloseStoreReg empties both together with the PasswordBox controls.
        /// </summary>
        public string UserPwd { get; set; }
        public string UserPwd2 { get; set; }
        public string RegSecurityCode
        {
            get { return _RegSecurityCode; }
            set
            {
                _RegSecurityCode = value;
                RaisePropertyChanged("RegSecurityCode");
            }
        }
        private string RegOrgSecurityCode { get; set; }
        public string RegCompanyName
        {
            get { return RegcompanyName; }
            set
            {
                RegcompanyName = value;
                RaisePropertyChanged("RegCompanyName");
            }
        }
        public string RegContractor
        {
            get { return Regcontractor; }
            set
            {
                Regcontractor = value;
                RaisePropertyChanged("RegContractor");
            }
        }
        public string RegPhone
        {
            get { return Regphone; }
            set
            {
                Regphone = value;
                RaisePropertyChanged("RegPhone");
            }
        }
        public string RegQQ
        {
            get { return Regqq; }
            set
            {
                Regqq = value;
                RaisePropertyChanged("RegQQ");
            }
        }
        public string RegWeChat
        {
            get { return regWeChat; }
            set
            {
                regWeChat = value;
                RaisePropertyChanged("RegWeChat");
            }
        }

        public string RegAddress
        {
            get { return regAddress; }
            set
            {
                regAddress = value;
                RaisePropertyChanged("RegAddress");
            }
        }
        public string RegOperatingRange
        {
            get { return RegoperatingRange; }
            set
            {
                RegoperatingRange = value;
                RaisePropertyChanged("RegOperatingRange");
            }
        }
        public string RegRemark
        {
            get { return _RegRemark; }
            set
            {
                _RegRemark = value;
                RaisePropertyChanged("RegRemark");
            }
        }

        public string RegDoningText
        {
            get { return _RegDoningText; }
            set
            {
                _RegDoningText = value;
                RaisePropertyChanged("RegDoningText");
            }
        }

        public bool RegIsErrorText
        {
            get { return _RegIsErrorText; }
            set
            {
                _RegIsErrorText = value;
                RaisePropertyChanged("RegIsErrorText");
            }
        }

        public Visibility RegLoginErrorTextVisibility
        {
            get { return _RegLoginErrorTextVisibility; }
            set
            {
                _RegLoginErrorTextVisibility = value;
                RaisePropertyChanged("RegLoginErrorTextVisibility");
            }
        }

        public string RegSMSText
        {
            get { return _RegSMSText; }
            set
            {
                _RegSMSText = value;
                RaisePropertyChanged("RegSMSText");
            }
        }

        public bool RegIsSMSEnabled
        {
            get { return _RegIsSMSEnabled; }
            set
            {
                _RegIsSMSEnabled = value;
                RaisePropertyChanged("RegIsSMSEnabled");
            }
        }

        /// <summary>
        /// Validates the phone on the calling thread, then sends the registration SMS on a
        /// background task so the window stays responsive. The button is disabled before the
        /// request and re-enabled at once on failure, or when the countdown ends.
        /// </summary>
        private void RegOnSMSSend()
        {
            if (string.IsNullOrEmpty(RegCompanyUser))
            {
                SetRegDoingText("手机号码不能为空");
                return;
            }
            if (!ZalvaVelBase.IsMobilePhone(RegCompanyUser))
            {
                SetRegDoingText("手机号码不正确");
                return;
            }

            // Set before the task starts, so a flag cleared by an earlier CloseStoreReg does not
            // end the new countdown straight away.
            StartTimeFlg = true;

            Task.Factory.StartNew(() =>
            {
                RegIsSMSEnabled = false;

                // 180 is passed to the server with the SMS request and is also the countdown
                // length, so the two stay in step.
                int Sec = 180;
                bool isSuss = BaseWcfDataLoader.Instance.SendMSM("0", CommonBase.GlobalProjectCode, "", RegCompanyUser, (int)SMSEnum.Reg, Sec);
                if (!isSuss)
                {
                    SetRegDoingText("短信发送失败");
                    RegIsSMSEnabled = true;
                }
                else
                {
                    SetRegDoingText("短信已发送");
                    RegSMSText = string.Format("{0}s", Sec);
                    // The countdown runs on its own pool thread so the outer task can finish. Each
                    // pass sleeps one second and shows the remainder; after 5 passes the button
                    // reads 175s. When cnt reaches 180 or StartTimeFlg is cleared, the label and
                    // button are reset.
                    ThreadPool.QueueUserWorkItem(x =>
                    {
                        int cnt = 0;

                        while (cnt < Sec && StartTimeFlg)
                        {
                            Thread.Sleep(1000);
                            cnt++;
                            RegSMSText = string.Format("{0}s", Sec - cnt);
                        }
                        RegIsSMSEnabled = true;
                        RegSMSText = "获取";
                    });
                }
            });

        }

        public bool IsEpcUser
        {
            get { return isEpcUser; }
            set
            {
                isEpcUser = value;
                RaisePropertyChanged("IsEpcUser");
            }
        }

        public ObservableCollection<UserModel> SalesManList { get; set; }

        public UserModel SelSalesMan
        {
            get { return _SelSalesMan; }
            set
            {
                _SelSalesMan = value;
                RaisePropertyChanged("SelSalesMan");
            }
        }

        public bool IsAutoSaveUser
        {
            get => Configuration.IsAutoSaveUser;
            set
            {
                Configuration.IsAutoSaveUser = value;
                RaisePropertyChanged("IsAutoSaveUser");
            }
        }

        public Visibility DefAreaVisible
        {
            get { return defAreaVisible; }
            set
            {
                defAreaVisible = value;
                RaisePropertyChanged("DefAreaVisible");
            }
        }

        public Visibility RepairAreaVisible
        {
            get { return repairAreaVisible; }
            set
            {
                repairAreaVisible = value;
                RaisePropertyChanged("RepairAreaVisible");
            }
        }

        /// <summary>
        /// Every message, including progress and success, goes to RegDoningText. isError only
        /// switches the error flag and the error-text visibility, so a non-error message leaves the
        /// error element collapsed.
        /// </summary>
        private void SetRegDoingText(string strText, bool isError = true)
        {
            if (isError)
            {
                RegDoningText = strText;
                RegIsErrorText = true;
                RegLoginErrorTextVisibility = Visibility.Visible;
            }
            else
            {
                RegIsErrorText = false;
                RegDoningText = strText;
                RegLoginErrorTextVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Removes CR and LF so multi-line inputs are sent as one line; "a\r\nb" becomes "ab", and
        /// null or whitespace-only input becomes an empty string.
        /// </summary>
        private string FormatStr(string str)
        {
            if (string.IsNullOrWhiteSpace(str)) return "";
            return str.Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure with a message; the SMS code
        /// is checked with the server before the password and shop fields. The request itself runs
        /// on a background task. On success it writes the store settings to the registry, waits
        /// five seconds so the success text can be read, hides the panel and removes the temporary
        /// photo files.
        /// </summary>
        public void Register()
        {
            if (string.IsNullOrEmpty(RegCompanyUser))
            {
                SetRegDoingText("手机号码不能为空");
                return;
            }
            if (!ZalvaVelBase.IsMobilePhone(RegCompanyUser))
            {
                SetRegDoingText("手机号码不正确");
                return;
            }
            if (string.IsNullOrEmpty(RegSecurityCode))
            {
                SetRegDoingText("请输入验证码");
                return;
            }

            // This server call runs synchronously on the calling thread. A null reply means no
            // service and a blank ResultCode means the code was rejected. ResultCode "200001"
            // shows the server's own ResultValue text, and any other code lets registration
            // continue.
            Model_GenerateMsg check = BaseWcfDataLoader.Instance.ValidateSMSCode("0", CommonBase.GlobalProjectCode,
                "", RegCompanyUser, RegSecurityCode, (int)SMSEnum.Reg);
            if (check == null)
            {
                SetRegDoingText("未连接服务");
                return;
            }
            if (string.IsNullOrWhiteSpace(check.ResultCode))
            {
                SetRegDoingText("验证码不正确");
                return;
            }
            else if (check.ResultCode == "200001")
            {
                SetRegDoingText(check.ResultValue);
                return;
            }

            if (string.IsNullOrEmpty(UserPwd))
            {
                SetRegDoingText("请输入密码");
                return;
            }
            if (UserPwd != UserPwd2)
            {
                SetRegDoingText("二次密码不一致");
                return;
            }
            // Length is checked only after the two entries match, so a five-character password
            // typed twice still fails here.
            if (UserPwd.Length < 6 || UserPwd.Length > 12)
            {
                SetRegDoingText("密码长度为6-12");
                return;
            }
            string areaRegCode = string.Empty;
            bool flg = false;

            // A missing view model or a blank AreaRegCode leaves flg false, which stops
            // registration with the select-area message.
            AreaSelViewModel model = AreaUC.DataContext as AreaSelViewModel;
            if (model != null && !string.IsNullOrWhiteSpace(model.AreaRegCode))
            {
                areaRegCode = model.AreaRegCode;
                flg = true;
            }

            if (!flg)
            {
                SetRegDoingText("请选择区域");
                return;
            }
            if (string.IsNullOrEmpty(RegCompanyName))
            {
                SetRegDoingText("店铺名称不能为空");
                return;
            }
            if (string.IsNullOrEmpty(RegContractor))
            {
                SetRegDoingText("联系人不能为空");
                return;
            }
            if (string.IsNullOrEmpty(RegPhone))
            {
                SetRegDoingText("联系电话不能为空");
                return;
            }
            string imageList = string.Empty;
            // Types 1 and 2 must supply all three photos, which ChoosePhoto saved as resized
            // copies beside the executable. GetImageList encodes those copies, and a null or blank
            // result stops registration.
            if (SelRegType == 1 || SelRegType == 2)
            {
                if (string.IsNullOrWhiteSpace(CardIdDisp))
                {
                    SetRegDoingText("请选择法人身份证照片");
                    return;
                }
                if (string.IsNullOrWhiteSpace(BusinessLicenseDisp))
                {
                    SetRegDoingText("请选择营业执照");
                    return;
                }
                if (string.IsNullOrWhiteSpace(StorePhoneDisp))
                {
                    SetRegDoingText("请选择实体店照片");
                    return;
                }

                imageList = GetImageList();

                if (string.IsNullOrWhiteSpace(imageList))
                {
                    SetRegDoingText("照片选择错误");
                    return;
                }
            }

            string licenseCode = CommonGlobal.Instance.ClientGuid;

            // The progress message passes isError false, so the error styling is cleared while the
            // request runs.
            SetRegDoingText("正在注册申请...", false);

            Task.Factory.StartNew(() =>
            {
                // Disables the register button for the whole request. The finally block re-enables
                // it on every outcome, including the early returns inside the result switch.
                RegBtnIsEnabled = false;
                try
                {
                    JsonParameter ps = new JsonParameter();

                    ps.Add("UserId", RegCompanyUser);
                    // The password goes through Md5Helper.Encrypt, the same hashing LoginFunc
                    // applies at sign-in, so the registered account can log in with it.
                    ps.Add("Pwd", Md5Helper.Encrypt(UserPwd));
                    ps.Add("StoreCode", 0);
                    ps.Add("StoreArea", areaRegCode);
                    ps.Add("Address", FormatStr(RegAddress));
                    // Type 0 maps to StoreType "0" and the global ServerType; types 1 and 2 both
                    // map to StoreType "2" and ServerType "5". CompanyType is "DIC019005" for type
                    // 1 and "DIC019001" for type 2, the same codes LoginSucess turns back into
                    // EpcTypeFlg 1 and 2.
                    ps.Add("StoreType", SelRegType == 0 ? "0" : "2");
                    ps.Add("CompanyName", RegCompanyName);
                    ps.Add("CompanyContact", RegContractor);
                    ps.Add("CompanyPhone", RegPhone);                    
                    ps.Add("QQ", RegQQ);
                    ps.Add("WeiXin", RegWeChat);
                    ps.Add("OperatingRange", FormatStr(RegOperatingRange));
                    ps.Add("ServerType", SelRegType == 0 ? Global.Instance.ServerType : "5");
                    ps.Add("Remark", FormatStr(RegRemark));
                    ps.Add("IsEpcUser", IsEpcUser ? "1" : "0");
                    ps.Add("SalesMan", SelSalesMan == null ? string.Empty : SelSalesMan.Code);
                    
                    ps.Add("ukeyid", licenseCode);
                    ps.Add("CompanyType", SelRegType == 1 ? "DIC019005" : SelRegType == 2 ? "DIC019001" : "");
                    if (SelRegType == 1 || SelRegType == 2)
                    {
                        ps.Add("ImageList", imageList, 1);
                    }

                    // A null reply or an empty Result is reported as no connection, and the
                    // finally block still re-enables the button.
                    var result = HttpUtils.Instance.HttpPost<StoreRegisterResult>("StoreRegistration",
                        ps.GetString("data"));

                    if (result == null || string.IsNullOrEmpty(result.Result))
                    {
                        SetRegDoingText("未连接服务,请重试");
                    }
                    else
                    {
                        string ret = result.Result;

                        string storeCode = result.StoreId;
                        // Codes "0" to "-5" are failures with fixed messages. Any other Result
                        // falls through, and the returned StoreId then decides success.
                        switch (ret)
                        {
                            case "0":
                                SetRegDoingText("输入参数有问题");
                                return;
                            case "-1":
                                SetRegDoingText("手机号或店铺名称已经注册，请勿重复注册");
                                return;
                            case "-2":
                                SetRegDoingText("该区域店铺数超过最大值");
                                return;
                            case "-3":
                                SetRegDoingText("License Id已经被注册");
                                return;
                            case "-4":
                                SetRegDoingText("未找到Lincese文件");
                                return;
                            case "-5":
                                SetRegDoingText("未获取到路由服务地址");
                                return;
                            default:
                                break;
                        }

                        int cStoreId = 0;
                        bool rFlg = false;
                        // Only an integer store id from 1 to 7921 is accepted. "15" passes; "0",
                        // "8000" or a non-number reports an invalid store number and leaves the
                        // registry untouched.
                        if (int.TryParse(storeCode, out cStoreId))
                        {
                            if (0 < cStoreId && cStoreId <= 7921)
                            {
                                rFlg = true;
                            }
                        }
                        if (!rFlg)
                        {
                            SetRegDoingText("店铺号不正确");
                        }
                        else
                        {
                            SetRegDoingText("注册成功,请用当前用户登录!", false);
                            // GetSvAdd, LoginProc, GetLoginAd and GetStoreName later read these
                            // five keys, so login can use the new store with no further setup.
                            RegistryKeyHelper.SetKeys(new Dictionary<string, string>()
                            {
                                { "StoreId", result.StoreId },
                                { "AreaCode", areaRegCode },
                                { "EpcSingleAddress", result.WebUri },
                                { "StoreName", RegCompanyName },
                                { "IsRegisted", "1" }
                            }, "ZalvaVelEpcClient");
                            GetStoreName();

                            // This runs on the background task, so the five-second pause keeps the
                            // success message visible without freezing the window before the panel
                            // is hidden.
                            Thread.Sleep(5000);

                            StoreRegVisible = Visibility.Collapsed;
                            // Clearing this stops OpenThirdLogin from asking for a store to be
                            // bound first.
                            BtnStoreRegEnabled = false;

                            DeleteRegImageFile();
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("Register", e);
                }
                finally
                {
                    RegBtnIsEnabled = true;
                }
            });
        }

        /// <summary>
        /// Clears AreaList on the UI thread, fetches GetStoreArea in the background, then adds all
        /// rows on the UI thread in one batch. A row missing any of the five fields throws on
        /// ToString and is logged, and rows already added stay in the list.
        /// </summary>
        public void GetArea()
        {
            Task.Factory.StartNew(() =>
            {
                Global.Instance.UIDispatcher.Invoke((Action)(() =>
                {
                    AreaList.Clear();
                }));

                try
                {
                    JArray areaList = HttpUtils.Instance.HttpPostJArray("GetStoreArea", "");

                    if (areaList != null)
                    {
                        Global.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            foreach (var item in areaList)
                            {
                                AreaList.Add(new AreaModel()
                                {
                                    AreaCode = item["Code"].ToString(),
                                    AreaName = item["Name"].ToString(),
                                    ProvinceId = item["ProvinceId"].ToString(),
                                    ProvinceName = item["ProvinceName"].ToString(),
                                    ProvincePinYin = item["ProvincePinYin"].ToString()
                                });
                            }
                        }));
                    }
                }
                catch (Exception ee)
                {

                    Logger.Error(ee.Message, ee);
                }

            });
        }

        /// <summary>
        /// Same pattern as GetArea, against GetAllOperators, mapping UserID to Code and UserName to
        /// Name. ShowReg calls it each time the registration panel opens, so the list is rebuilt
        /// rather than appended to.
        /// </summary>
        public void GetSalesMan()
        {
            Task.Factory.StartNew(() =>
            {
                Global.Instance.UIDispatcher.Invoke((Action)(() =>
                {
                    SalesManList.Clear();
                }));
                JArray users = HttpUtils.Instance.HttpPostJArray("GetAllOperators", "");

                if (users != null)
                {
                    Global.Instance.UIDispatcher.Invoke((Action)(() =>
                    {
                        foreach (var item in users)
                        {
                            SalesManList.Add(new UserModel()
                            {
                                Code = item["UserID"].ToString(),
                                Name = item["UserName"].ToString(),
                            });
                        }
                    }));
                }
            });
        }

        /// <summary>
        /// Removes the three resized photos after a successful registration. Each file is deleted
        /// only if present, and any file error is ignored.
        /// </summary>
        private void DeleteRegImageFile()
        {
            try
            {
                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "carid.jpg");
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "businesslicense.jpg");
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "storephone.jpg");
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 店铺绑定

        public string BdCompanyUser
        {
            get { return _BdCompanyUser; }
            set
            {
                _BdCompanyUser = value;
                RaisePropertyChanged("BdCompanyUser");
            }
        }

        public string BdCompanyIdentityCode
        {
            get { return _BdCompanyIdentityCode; }
            set
            {
                _BdCompanyIdentityCode = value;
                RaisePropertyChanged("BdCompanyIdentityCode");
            }
        }

        public string BdDoningText
        {
            get { return _BdDoningText; }
            set
            {
                _BdDoningText = value;
                RaisePropertyChanged("BdDoningText");
            }
        }

        public bool BdIsErrorText
        {
            get { return _BdIsErrorText; }
            set
            {
                _BdIsErrorText = value;
                RaisePropertyChanged("BdIsErrorText");
            }
        }

        public Visibility BdLoginErrorTextVisibility
        {
            get { return _BdLoginErrorTextVisibility; }
            set
            {
                _BdLoginErrorTextVisibility = value;
                RaisePropertyChanged("BdLoginErrorTextVisibility");
            }
        }

        public string BdSecurityCode
        {
            get { return _BdSecurityCode; }
            set
            {
                _BdSecurityCode = value;
                RaisePropertyChanged("BdSecurityCode");
            }
        }

        public ICommand BdSMSSendCmd { get; set; }

        /// <summary>
        /// Mirror of SetRegDoingText for the binding panel's message properties.
        /// </summary>
        private void SetBdDoingText(string strText, bool isError = true)
        {
            if (isError)
            {
                BdDoningText = strText;
                BdIsErrorText = true;
                BdLoginErrorTextVisibility = Visibility.Visible;
            }
            else
            {
                BdIsErrorText = false;
                BdDoningText = strText;
                BdLoginErrorTextVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Validates phone, company identity code and SMS code in that order, checking the code
        /// synchronously with the binding SMS kind. It then looks the store up by phone and
        /// identity code on a background task. Result 1 writes the returned company code, area,
        /// server address and name to the same registry keys registration uses; 0 means not found,
        /// 2 means under review, and any other value is reported as unknown.
        /// </summary>
        public void ProStoreBinding()
        {
            if (string.IsNullOrEmpty(BdCompanyUser))
            {
                SetBdDoingText("手机号码不能为空");
                return;
            }
            if (string.IsNullOrEmpty(BdCompanyIdentityCode))
            {
                SetBdDoingText("公司识别码不能为空");
                return;
            }
            if (!ZalvaVelBase.IsMobilePhone(BdCompanyUser))
            {
                SetBdDoingText("手机号码不正确");
                return;
            }
            if (string.IsNullOrEmpty(BdSecurityCode))
            {
                SetBdDoingText("请输入验证码");
                return;
            }

            Model_GenerateMsg check = BaseWcfDataLoader.Instance.ValidateSMSCode("0", CommonBase.GlobalProjectCode,
                "", BdCompanyUser, BdSecurityCode, (int)SMSEnum.Banding);
            if (check == null)
            {
                SetBdDoingText("未连接服务");
                return;
            }
            if (string.IsNullOrWhiteSpace(check.ResultCode))
            {
                SetBdDoingText("验证码不正确");
                return;
            }
            else if (check.ResultCode == "200001")
            {
                SetBdDoingText(check.ResultValue);
                return;
            }

            Task.Factory.StartNew(() =>
            {
                JsonParameter p = new JsonParameter();

                p.Add("phone", BdCompanyUser);
                p.Add("token", BdCompanyIdentityCode);

                StoreBandingResult result = HttpUtils.Instance.HttpPost<StoreBandingResult>("GetWebCompany", p.GetString(""));

                if (result == null)
                {
                    SetBdDoingText("获取到店铺信息异常");
                    return;
                }

                if (result.Result == 0)
                {
                    SetBdDoingText("店铺不存在，请确认手机号码和店铺识别码是否正确");
                    return;
                }
                else if (result.Result == 2)
                {
                    SetBdDoingText("店铺在审核中");
                    return;
                }
                else if (result.Result == 1)
                {
                    SetBdDoingText("绑定已成功,请关闭窗口", false);
                    RegistryKeyHelper.SetKeys(new Dictionary<string, string>()
                        {
                            { "StoreId", result.CompanyCode},
                            { "AreaCode",result.AreaCode},
                            { "EpcSingleAddress", result.ServerUri},
                            { "StoreName",result.CompanyName },
                            { "IsRegisted","1" }
                        }, "ZalvaVelEpcClient");
                    GetStoreName();
                    // The pause runs on the background task and keeps the success message readable
                    // before the panel closes.
                    Thread.Sleep(5000);
                    StoreBindingVisible = Visibility.Collapsed;
                }
                else
                {
                    SetBdDoingText("未知错误，请联系客服");
                }

            });
        }

        public string BdSMSText
        {
            get { return _BdSMSText; }
            set
            {
                _BdSMSText = value;
                RaisePropertyChanged("BdSMSText");
            }
        }

        public bool BdIsSMSEnabled
        {
            get { return _BdIsSMSEnabled; }
            set
            {
                _BdIsSMSEnabled = value;
                RaisePropertyChanged("BdIsSMSEnabled");
            }
        }

        /// <summary>
        /// Same flow as RegOnSMSSend, but with the binding SMS kind and the Bd button properties.
        /// Because StartTimeFlg is shared, closing either panel also ends this countdown.
        /// </summary>
        private void BdOnSMSSend()
        {
            if (string.IsNullOrEmpty(BdCompanyUser))
            {
                SetBdDoingText("手机号码不能为空");
                return;
            }
            if (!ZalvaVelBase.IsMobilePhone(BdCompanyUser))
            {
                SetBdDoingText("手机号码不正确");
                return;
            }

            StartTimeFlg = true;
            int Sec = 180;

            Task.Factory.StartNew(() =>
            {
                BdIsSMSEnabled = false;
                bool isSuss = BaseWcfDataLoader.Instance.SendMSM("0", CommonBase.GlobalProjectCode, "", BdCompanyUser, (int)SMSEnum.Banding, Sec);
                if (!isSuss)
                {
                    SetBdDoingText("短信发送失败");
                    BdIsSMSEnabled = true;
                }
                else
                {
                    SetBdDoingText("短信已发送");
                    BdSMSText = string.Format("{0}s", Sec);
                    ThreadPool.QueueUserWorkItem(x =>
                    {
                        int cnt = 0;

                        while (cnt < Sec && StartTimeFlg)
                        {
                            Thread.Sleep(1000);
                            cnt++;
                            BdSMSText = string.Format("{0}s", Sec - cnt);
                        }
                        BdIsSMSEnabled = true;
                        BdSMSText = "获取";
                    });
                }

            });

        }

        #endregion

        #region 完善资料页面

        public Visibility SelRegTypeVisible
        {
            get { return selRegTypeVisible; }
            set
            {
                selRegTypeVisible = value;
                RaisePropertyChanged("SelRegTypeVisible");
            }
        }

        /// <summary>
        /// 选择注册类型
        /// </summary>
        public int SelRegType
        {
            get { return selRegType; }
            set
            {
                selRegType = value;
                // Layout is updated before the change notification, so bindings see the new
                // heights and visibility together with the new type.
                SetRegViewVisible(selRegType);
                RaisePropertyChanged("SelRegType");
            }
        }

        public ObservableCollection<OpeSeriesModel> OperSeriesList { get; set; }
        public ObservableCollection<OpeSeriesModel> HotSeriesList { get; set; }
        public ObservableCollection<OpeSeriesModel> Area1SeriesList { get; set; }
        public ObservableCollection<OpeSeriesModel> Area2SeriesList { get; set; }
        public ObservableCollection<OpeSeriesModel> Area3SeriesList { get; set; }

        /// <summary>
        /// Holds the path chosen in the dialog for display only; GetImageList reads the resized
        /// copies beside the executable instead.
        /// </summary>
        public string CardIdDisp
        {
            get { return cardIdDisp; }
            set
            {
                cardIdDisp = value;
                RaisePropertyChanged("CardIdDisp");
            }
        }

        public string BusinessLicenseDisp
        {
            get { return businessLicenseDisp; }
            set
            {
                businessLicenseDisp = value;
                RaisePropertyChanged("BusinessLicenseDisp");
            }
        }

        public string StorePhoneDisp
        {
            get { return storePhoneDisp; }
            set
            {
                storePhoneDisp = value;
                RaisePropertyChanged("StorePhoneDisp");
            }
        }

        public Visibility OperSeriesVisible
        {
            get { return operSeriesVisible; }
            set
            {
                operSeriesVisible = value;
                RaisePropertyChanged("OperSeriesVisible");
            }
        }

        public Visibility PhotoVisible
        {
            get { return photoVisible; }
            set
            {
                photoVisible = value;
                RaisePropertyChanged("PhotoVisible");
            }
        }

        public int BlockHeight
        {
            get { return blockHeight; }
            set
            {
                blockHeight = value;
                RaisePropertyChanged("BlockHeight");
            }
        }

        public int WrapTextBlockHeight
        {
            get { return wrapTextBlockHeight; }
            set
            {
                wrapTextBlockHeight = value;
                RaisePropertyChanged("WrapTextBlockHeight");
            }
        }

        public bool RegBtnIsEnabled
        {
            get => regBtnIsEnabled;
            set
            {
                regBtnIsEnabled = value;
                RaisePropertyChanged("RegBtnIsEnabled");
            }
        }

        public ICommand RegRepairCmd { get; set; }
        public ICommand RegPartCmd { get; set; }
        public ICommand ChooseCardIdCmd { get; set; }
        public ICommand ChooseBusinessLicenseCmd { get; set; }
        public ICommand ChooseStorePhoneCmd { get; set; }

        /// <summary>
        /// 选择照片: the chosen photo is shrunk into file beside the exe, where GetImageList reads
        /// it. Returns the chosen photo, or null when none was chosen or it could not be saved.
        /// </summary>
        private string ChoosePhoto(string file)
        {
            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.Filter = "图片|*.jpg;*.png;*.gif;*.bmp;*.jpeg";
            // Both conditions must hold. If GetPicThumbnail reports failure the method returns
            // null just as for a cancel, and the calling command keeps the previous path.
            if (ofd.ShowDialog() == true && ImageExHelper.GetPicThumbnail(ofd.FileName, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), 800, 600, 80))
            {
                return ofd.FileName;
            }
            return null;
        }

        /// <summary>
        /// Type 1 needs photos but no series section; the type chooser is hidden before the panel
        /// opens.
        /// </summary>
        public void RegRepair()
        {
            SelRegType = 1;
            SelRegTypeVisible = Visibility.Collapsed;
            ShowReg();
        }

        /// <summary>
        /// Type 2 also shows the series section and refreshes HotSeriesList.
        /// </summary>
        public void RegPart()
        {
            SelRegType = 2;
            SelRegTypeVisible = Visibility.Collapsed;
            ShowReg();
            LoadHotSeriesList();
        }

        /// <summary>
        /// Creates the five series collections; it is called from the constructor, so these
        /// properties are non-null as soon as the object exists.
        /// </summary>
        public void Initial()
        {
            OperSeriesList = new ObservableCollection<OpeSeriesModel>();
            HotSeriesList = new ObservableCollection<OpeSeriesModel>();
            Area1SeriesList = new ObservableCollection<OpeSeriesModel>();
            Area2SeriesList = new ObservableCollection<OpeSeriesModel>();
            Area3SeriesList = new ObservableCollection<OpeSeriesModel>();
        }

        /// <summary>
        /// Values other than 0, 1 and 2 leave the layout as it was. Types 1 and 2 share the heights
        /// 20 and 80 and show the photo section; type 0 uses 30 and 100 with no photos.
        /// </summary>
        private void SetRegViewVisible(int type)
        {
            switch (type)
            {
                case 0://维修企业
                    OperSeriesVisible = Visibility.Collapsed;
                    PhotoVisible = Visibility.Collapsed;
                    BlockHeight = 30;
                    WrapTextBlockHeight = 100;
                    break;
                case 1://修理厂
                    OperSeriesVisible = Visibility.Collapsed;
                    PhotoVisible = Visibility.Visible;
                    BlockHeight = 20;
                    WrapTextBlockHeight = 80;
                    break;
                case 2://配件企业
                    OperSeriesVisible = Visibility.Visible;
                    PhotoVisible = Visibility.Visible;
                    BlockHeight = 20;
                    WrapTextBlockHeight = 80;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only clears HotSeriesList, with the Clear marshalled onto the UI thread from a
        /// background task.
        /// </summary>
        public void LoadHotSeriesList()
        {
            Task.Factory.StartNew(() =>
            {
                Global.Instance.UIDispatcher.Invoke((Action)(() =>
                {
                    HotSeriesList.Clear();
                }));
            });
        }

        #endregion

        #region 登录授权

        /// <summary>
        /// Shared by password, third-party and binding logins. type selects the login kind, and
        /// openId, thirdContent and isBinding pass unchanged to LoginFunc. It returns at once while
        /// LoadBtnIsEnabled is false, so overlapping attempts are dropped, and the work itself runs
        /// on a background task.
        /// </summary>
        public void LoginProc(int type = (int)LoginViewType.UserNamePassWordLogin, string openId = "", string thirdContent = "",bool isBinding = false)
        {
            // Stores the application dispatcher in CommonGlobal before any background work starts.
            CommonGlobal.Instance.UIDispatcher = Application.Current.Dispatcher;

            if (!LoadBtnIsEnabled) return;

            // Must run here on the calling thread, because a DispatcherTimer belongs to the
            // dispatcher of the thread that creates it. It is created only once and started later
            // by StartWaitLogin.
            InitializeTimer();
            Task.Factory.StartNew(() =>
            {
                SetLoginStateMsg("");
                LoadBtnIsEnabled = false;

                try
                {
                    // A code other than "1" means the registry holds no usable store or address.
                    // GetSvAdd has already shown the message, so the attempt ends here.
                    ResultContentModel model = GetSvAdd();

                    if (model == null || model.ResultCode != "1")
                        return;
                    else
                    {
                        if (string.IsNullOrWhiteSpace(model.ResultCode))
                        {
                            SetLoginStateMsg("未获取到服务地址!");
                            return;
                        }
                    }

                    Dictionary<string, string> dics = RegistryKeyHelper.GetKeys("ZalvaVelEpcClient");
                    // LoginFunc returns 1 on success and 0 when the outcome is already handled: a
                    // message shown, a queue wait started or a binding window used. It returns -1
                    // when the server gave no reply or a success reply had no content.
                    int ret = LoginFunc(dics["StoreId"], dics["AreaCode"], type, openId, thirdContent, isBinding);

                    // On -1 the server address is looked up again by store and area, saved as the
                    // new EpcSingleAddress and the login retried once. A second -1, or no address,
                    // ends with the cannot-connect message.
                    if (ret == -1)
                    {
                        BaseHttpUtils.Instance.SvAddress = BaseWcfDataLoader.Instance.GetServerAddress(dics["StoreId"],
                            CommonBase.GlobalProjectCode, dics["AreaCode"]);
                        if (!string.IsNullOrWhiteSpace(BaseHttpUtils.Instance.SvAddress))
                        {
                            RegistryKeyHelper.SetKey("EpcSingleAddress", BaseHttpUtils.Instance.SvAddress,
                                "ZalvaVelEpcClient");
                            ret = LoginFunc(dics["StoreId"], dics["AreaCode"], type, openId, thirdContent, isBinding);
                            if (ret == -1)
                            {
                                SetLoginStateMsg("无法连接服务!");
                                return;
                            }
                        }
                        else
                        {
                            SetLoginStateMsg("无法连接服务!");
                            return;
                        }
                    }

                    //登陆成功后再把账号/密码以及身份信息保存到本地
                    SaveUserAndClose(ret);
                }
                catch (Exception ex)
                {
                    Logger.Error("Login", ex);
                }
                finally
                {
                    // While the queue overlay is visible the login button stays disabled; the wait
                    // timer, a final queue status or GiveUpLogin re-enable it instead.
                    if (BagVisible == Visibility.Collapsed)
                    {
                        LoadBtnIsEnabled = true;
                    }
                }
            });
        }

        /// <summary>
        /// Only the password path checks input here; third-party logins call LoginProc directly
        /// with no username or password.
        /// </summary>
        public void Login()
        {
            if (string.IsNullOrWhiteSpace(LoginUserName))
            {
                SetLoginStateMsg("用户名不能为空!");
                return;
            }
            if (string.IsNullOrWhiteSpace(LoginPwd))
            {
                SetLoginStateMsg("密码不能为空!");
                return;
            }

            LoginProc();
        }

        /// <summary>
        /// Acts only when iLog is 1. It stores or clears the remembered credentials according to
        /// Configuration.IsAutoSaveUser. Then, on the UI thread, it stops the advert timer and sets
        /// MainWindow.DialogResult to true, which closes the modal window.
        /// </summary>
        private void SaveUserAndClose(int iLog)
        {
            if (iLog == 1)
            {
                if (Configuration.IsAutoSaveUser)
                {
                    Configuration.LastUserName = LoginUserName;
                    Configuration.LastUserPwd = LoginPwd;
                }
                else
                {
                    Configuration.LastUserName = string.Empty;
                    Configuration.LastUserPwd = string.Empty;
                }

                Global.Instance.UIDispatcher.Invoke((Action)(() =>
                {
                    StopAd();
                    this.MainWindow.DialogResult = true;
                }));
            }
        }
        
        /// <summary>
        /// Sends the credentials, client GUID, store and area, OS version, app version and MAC
        /// address to the server, then sorts the reply by Status into the 1, 0 or -1 result
        /// LoginProc expects.
        /// </summary>
        private int LoginFunc(string mchCode, string areaCode, int type = (int)LoginViewType.UserNamePassWordLogin, string openId = "", string thirdContent = "", bool isBinding = false)
        {
            // Only major and minor are sent; OS version 6.1 gives "6,1".
            string osVer = string.Format("{0},{1}", Environment.OSVersion.Version.Major,
                Environment.OSVersion.Version.Minor);

            // Username and hashed password are sent for password logins and for a third-party
            // login that is being bound to an account. Other third-party logins send empty strings
            // and rely on openId and thirdContent.
            var loginModel = BaseWcfDataLoader.Instance.Login(
                type == (int)LoginViewType.UserNamePassWordLogin || isBinding ? LoginUserName : "",
                type == (int)LoginViewType.UserNamePassWordLogin || isBinding ? Md5Helper.Encrypt(LoginPwd) : "", 
                CommonGlobal.Instance.ClientGuid, mchCode, areaCode, osVer, ZalvaVelBase.GetAppCurrentVersion(),
                CommonTool.GetActivatedAdaptorMacAddress(),type,openId,thirdContent);

            if (loginModel != null)
            {
                // Queue status: the server returns a key and a wait length, the overlay is shown
                // and the DispatcherTimer polls BagLoginStatus every second. Returning 0 keeps
                // LoginProc from closing the window.
                if(loginModel.Status == CommonBase.BagLoginCode)
                {
                    CommonGlobal.Instance.BagLoginKey = loginModel.Content.BagLoginKey;

                    WaittingDuration = loginModel.Content.WaittingDuration;

                    BagVisible = Visibility.Visible;
                    StartWaitLogin();
                    return 0;
                }
                else if (loginModel.Status == CommonBase.ThirdLoginCode)
                {
                    SetLoginStateMsg(loginModel.Message);
                    // The binding window is created on the UI thread because LoginFunc runs on a
                    // background task. If confirmed, its credentials replace the current ones and
                    // LoginProc runs again with isBinding true. LoadBtnIsEnabled is set first
                    // because the outer attempt still holds it false, and the guard would
                    // otherwise drop the retry.
                    Application.Current.Dispatcher.Invoke((Action)(() => 
                    {
                        ThirdBindingWindow tbw = new ThirdBindingWindow(LoginUserName,LoginPwd);

                        ThirdBindingViewModel tModel = tbw.DataContext as ThirdBindingViewModel;

                        tbw.ShowInTaskbar = false;
                        tbw.Owner = this.MainWindow;
                        tbw.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                        if (tbw.ShowDialog() == true)
                        {
                            LoadBtnIsEnabled = true;

                            LoginUserName = tModel.UserName;
                            LoginPwd = tModel.Password;
                            LoginProc(type, openId, thirdContent,true);
                        }
                    }));
                    return 0;
                }
                else if (loginModel.Status != "1")
                {
                    SetLoginStateMsg(loginModel.Message);

                    return 0;
                }
                else
                {
                    return LoginSucess(loginModel);
                }
            }

            return -1;
        }

        /// <summary>
        /// Copies the login reply into CommonGlobal, Global and BaseHttpUtils, where later requests
        /// find the token, user and company details. Returns 1 when Content is present and -1
        /// otherwise, which LoginProc treats like no reply.
        /// </summary>
        private int LoginSucess(ReturnStateModel loginModel)
        {
            int rtn = -1;
            if (loginModel.Content != null)
            {
                CommonGlobal.Instance.AreaCode = loginModel.Content.AreaCode;
                CommonGlobal.Instance.UserId = loginModel.Content.UserId;
                CommonGlobal.Instance.UserPhone = LoginUserName;
                CommonGlobal.Instance.MchType = loginModel.Content.MchType;
                // Reverses the CompanyType choice in Register: "DIC019001" gives 2, "DIC019005"
                // gives 1, and anything else, including null, gives 0.
                if (CommonGlobal.Instance.MchType == "DIC019001")
                {
                    CommonGlobal.Instance.EpcTypeFlg = 2;
                }
                else if (CommonGlobal.Instance.MchType == "DIC019005")
                {
                    CommonGlobal.Instance.EpcTypeFlg = 1;
                }
                else
                {
                    CommonGlobal.Instance.EpcTypeFlg = 0;
                }


                Global.Instance.LoginName = loginModel.Content.UserName;
                Global.Instance.ProjectCode = loginModel.Content.ProjectCode;

                CommonGlobal.Instance.LoginName = loginModel.Content.UserName;
                CommonGlobal.Instance.CompnayId = loginModel.Content.MchCode;
                CommonGlobal.Instance.CompanyName = loginModel.Content.MchName;
                BaseHttpUtils.Instance.Token = loginModel.Content.Token;
                CommonGlobal.Instance.IdentifierCode = loginModel.Content.IdentifierCode;
                CommonGlobal.Instance.AdminPhone = loginModel.Content.AdminPhone;
                CommonGlobal.Instance.AppBindingStr = loginModel.Content.AppBindingStr;
                CommonGlobal.Instance.AppDownloadStr = loginModel.Content.AndroidAppYyb;
                CommonGlobal.Instance.MiniProgramDomain = loginModel.Content.MiniProgramDomain;
                CommonGlobal.Instance.UserRole = loginModel.Content.UserRole;

                CommonGlobal.Instance.LsToken = loginModel.Content.LsToken;
                CommonGlobal.Instance.TimUserId = loginModel.Content.TimUserId;
                CommonGlobal.Instance.TimUserNickName = loginModel.Content.TimUserNickName;
                CommonGlobal.Instance.TimUserPhone = loginModel.Content.TimUserPhone;
                CommonGlobal.Instance.TimUserHeaderUrl = loginModel.Content.TimUserHeaderUrl;

                CommonGlobal.Instance.EnquiryWebUrl = loginModel.Content.EnquiryWebUrl;

                try
                {
                    // A missing TIMAppId becomes 0, and the catch ignores any error from reading
                    // it.
                    CommonGlobal.Instance.SdkAppId = loginModel.Content.TIMAppId ?? 0;
                }
                catch
                { }
                // Only EpcTypeFlg 1 and 2 fetch MyPlatform, which adds one more synchronous server
                // call to the login.
                if (CommonGlobal.Instance.EpcTypeFlg == 1||CommonGlobal.Instance.EpcTypeFlg ==2)
                {
                    CommonGlobal.Instance.MyPlatform = BaseWcfDataLoader.Instance.GetMyAlliance();
                }

                rtn = 1;
            }
            return rtn;
        }

        /// <summary>
        /// Reads EpcSingleAddress, StoreId and AreaCode from the registry. When all are non-blank
        /// it sets BaseHttpUtils.Instance.SvAddress and returns ResultCode "1" with the address as
        /// ResultContent. A null key set or any blank value returns "-1" after setting the login
        /// message; a missing StoreId or AreaCode key throws and ends in the exception branch, also
        /// with "-1".
        /// </summary>
        private ResultContentModel GetSvAdd()
        {
            var rtn = new ResultContentModel
            {
                ResultCode = "1"
            };
            string svAdd = string.Empty;
            try
            {
                Dictionary<string, string> dics = RegistryKeyHelper.GetKeys("ZalvaVelEpcClient");

                if (dics != null)
                {
                    if (dics.ContainsKey("EpcSingleAddress"))
                        rtn.ResultContent = svAdd = dics["EpcSingleAddress"];
                }

                if (dics == null || string.IsNullOrWhiteSpace(svAdd) || string.IsNullOrWhiteSpace(dics["StoreId"]) ||
                    string.IsNullOrWhiteSpace(dics["AreaCode"]))
                {
                    SetLoginStateMsg("请先注册店铺或者绑定店铺");
                    return new ResultContentModel()
                    {
                        ResultCode = "-1"
                    };
                }

                BaseHttpUtils.Instance.SvAddress = svAdd;
            }
            catch (Exception ex)
            {
                rtn.ResultCode = "-1";
                SetLoginStateMsg("获取服务地址异常");
                Logger.Error("GetSvAdd", ex);
            }

            return rtn;
        }

        /// <summary>
        /// 显示店铺绑定窗口
        /// </summary>
        public void StoreBinding()
        {
            StoreBindingVisible = Visibility.Visible;
        }

        /// <summary>
        /// 显示店铺注册窗口
        /// </summary>
        public void StoreReg()
        {
            // Type 0 is the default registration, and setting it first applies the type 0 layout
            // before the panel appears.
            SelRegType = 0;
            ShowReg();
        }

        /// <summary>
        /// Shows the registration panel with the area selector visible and reloads the sales-man
        /// list each time.
        /// </summary>
        private void ShowReg()
        {
            StoreRegVisible = Visibility.Visible;
            DefAreaVisible = Visibility.Collapsed;
            AreaUC.Visibility = Visibility.Visible;
            GetSalesMan();
        }

        /// <summary>
        /// Hides the binding panel, clears its inputs and resets the SMS button. Clearing
        /// StartTimeFlg also stops a registration countdown if one is running.
        /// </summary>
        public void CloseStoreBinding()
        {
            StoreBindingVisible = Visibility.Collapsed;

            BdCompanyUser = string.Empty;
            BdCompanyIdentityCode = string.Empty;
            BdSecurityCode = string.Empty;

            BdSMSText = "获取";
            BdIsSMSEnabled = true;
            StartTimeFlg = false;
        }

        /// <summary>
        /// Resets every registration input, including both PasswordBox controls, the photo paths
        /// and the area selector's view model, and closes the area popup. PwdBox1 and PwdBox2 are
        /// used without a null check, so both must be set before this runs.
        /// </summary>
        public void CloseStoreReg()
        {
            StoreRegVisible = Visibility.Collapsed;

            // RegCompanyUser is cleared before RegPhone because its setter copies the value into
            // RegPhone.
            RegCompanyUser = string.Empty;
            RegSecurityCode = string.Empty;
            RegIsSMSEnabled = true;
            RegSMSText = "获取";
            UserPwd = UserPwd2 = string.Empty;
            CurArea = null;
            
            RegCompanyName = string.Empty;
            RegContractor = string.Empty;
            RegPhone = string.Empty;
            RegQQ = string.Empty;
            RegWeChat = string.Empty;
            RegAddress = string.Empty;
            RegOperatingRange = string.Empty;
            RegRemark = string.Empty;
            SelSalesMan = null;
            PwdBox1.Password = PwdBox2.Password = string.Empty;
            StartTimeFlg = false;

            CardIdDisp = string.Empty;
            BusinessLicenseDisp = string.Empty;
            StorePhoneDisp = string.Empty;
            BdDoningText = string.Empty;
            RegDoningText = string.Empty;

            if (AreaUC != null)
            {
                AreaSelViewModel model = AreaUC.DataContext as AreaSelViewModel;
                if (model != null)
                {
                    model.AreaSelText = string.Empty;
                    model.AreaRegCode = string.Empty;
                }
                AreaUC.pop.IsOpen = false;
            }
        }

        public void SetLoginStateMsg(string msg)
        {
            LoginDoningText = msg;
        }

        /// <summary>
        /// The tooltip text is built from Global.Instance.PhoneHelpNum after GetPhoneHelpNum. While
        /// that number is blank, the PhoneTooltip getter still returns the plain label.
        /// </summary>
        public void ShowHelpPhoneNum()
        {
            InnerRemoteHelp.GetPhoneHelpNum();
            PhoneTooltip = string.Format("客服热线:{0}", Global.Instance.PhoneHelpNum);
        }

        private void RemoteHelp()
        {
            InnerRemoteHelp.RequestRemoteHelp();
        }

        public ImageSource WxImageSource
        {
            get { return _WxImageSource; }
            set
            {
                if (_WxImageSource == value) return;
                _WxImageSource = value;
                this.RaisePropertyChanged("WxImageSource");
            }
        }

        public bool IsOpenWechat
        {
            get { return _IsOpenWechat; }
            set
            {
                if (_IsOpenWechat == value) return;
                _IsOpenWechat = value;
                this.RaisePropertyChanged("IsOpenWechat");
            }
        }

        /// <summary>
        /// Opens the code popup first, then loads the image in the background, so the popup can
        /// appear before WxImageSource is set.
        /// </summary>
        private void QQHelp()
        {
            try
            {
                IsOpenWechat = true;
                GetWebchatCode();
            }
            catch (Exception ex)
            {
                Logger.Error("GetWebchatCode", ex);
            }
        }

        /// <summary>
        /// Fetches a link from the license service and renders it with
        /// CommonBase.CreateDimensionalCode on the UI thread; a blank link leaves the previous
        /// image in place.
        /// </summary>
        private void GetWebchatCode()
        {
            Task.Factory.StartNew(() =>
            {
                string ALink = BaseWcfDataLoader.Instance.GetAddFromLicense("S0020", ZalvaVelBase.GetAppCurrentVersion());
                if (!string.IsNullOrWhiteSpace(ALink))
                {
                    Global.Instance.UIDispatcher.Invoke((Action)(() =>
                    {
                        WxImageSource = CommonBase.CreateDimensionalCode(ALink);
                    }));
                }
            });
        }

        /// <summary>
        /// Shows the stored store name when the registry has one. If the key is missing, the lookup
        /// throws, the exception is ignored and the previous StoreName stays.
        /// </summary>
        public void GetStoreName()
        {
            try
            {
                var dics = RegistryKeyHelper.GetKeys("ZalvaVelEpcClient");
                StoreName = dics != null ? dics["StoreName"] : "";
                StoreNameVisible = string.IsNullOrWhiteSpace(StoreName) ? Visibility.Collapsed : Visibility.Visible;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the password recovery window modally, centred on MainWindow and kept out of the
        /// taskbar.
        /// </summary>
        public void FindPassword()
        {
            Window findPasswordWindow = new FindPasswordWindow();
            findPasswordWindow.ShowInTaskbar = false;
            findPasswordWindow.Owner = this.MainWindow;
            findPasswordWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            findPasswordWindow.ShowDialog();
        }

        /// <summary>
        /// Builds a JSON array of type-tagged base64 images from the three resized files. Each file
        /// is added only if it exists, in a fixed order, and any error is logged and returns null,
        /// which Register rejects.
        /// </summary>
        private string GetImageList()
        {
            try
            {
                List<StoreRegisterImageModel> imageList = new List<StoreRegisterImageModel>();
                string carIdFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "carid.jpg");
                string businessLicensepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "businesslicense.jpg");
                string storePhonePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "storephone.jpg");
                if (File.Exists(carIdFilePath))
                {
                    imageList.Add(new StoreRegisterImageModel()
                    {
                        ImageType = "DIC018001",
                        ImageFile = GetImageStr(carIdFilePath)
                    });
                }
                if (File.Exists(businessLicensepath))
                {
                    imageList.Add(new StoreRegisterImageModel()
                    {
                        ImageType = "DIC018005",
                        ImageFile = GetImageStr(businessLicensepath)
                    });
                }

                if (File.Exists(storePhonePath))
                {
                    imageList.Add(new StoreRegisterImageModel()
                    {
                        ImageType = "DIC018010",
                        ImageFile = GetImageStr(storePhonePath)
                    });
                }
               return Newtonsoft.Json.JsonConvert.SerializeObject(imageList);
            }
            catch(Exception e)
            {
                Logger.Error("GetImageList", e);
                return null;
            }
        }

        /// <summary>
        /// Returns null when the file cannot be read, so that entry is serialised with a null
        /// ImageFile.
        /// </summary>
        private string GetImageStr(string fileName)
        {
            byte[] bytes = GetBytesFromFile(fileName);
            if (bytes != null)
            {
                return Convert.ToBase64String(bytes);
            }
            return null;
        }

        /// <summary>
        /// Opens with FileShare.Read and reads the whole file in one call. A zero-length file gives
        /// an empty array, and any exception returns null.
        /// </summary>
        private byte[] GetBytesFromFile(string filePath)
        {
            try
            {
                FileStream pFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] pReadByte = new byte[pFileStream.Length];
                if (pFileStream.Length > 0)
                {
                    pFileStream.Read(pReadByte, 0, pReadByte.Length);
                }
                pFileStream.Close();
                return pReadByte;
            }
            catch
            {
                return null;
            }

        }
        #endregion

        #region 登录接口实现

        private object _LoginImageBrush;
        public object LoginImageBrush
        {
            get
            {
                return _LoginImageBrush;
            }
            set
            {
                _LoginImageBrush = value;
                RaisePropertyChanged("LoginImageBrush");
            }
        }
                      
        /// <summary>
        /// GetLoginAd fills these from the DIC021005 and DIC021010 adverts.
        /// </summary>
        public List<AdvModel> LstHomeAd { get; set; }
        public List<AdvModel> LstSpecialAd { get; set; }
        public AdvModel LoginAdModel { get; set; }

        /// <summary>
        /// Resolves the server address from the registry the same way LoginProc's retry does,
        /// saving a newly looked-up address, and stops when none is found. It then fetches the
        /// adverts, expands the DIC021001 ones into HomeAdList and starts the rotation timer.
        /// </summary>
        public void GetLoginAd()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    Dictionary<string, string> dics = RegistryKeyHelper.GetKeys("ZalvaVelEpcClient");
                    if (dics == null)
                        return;

                    // A missing EpcSingleAddress key throws here and is logged, and no adverts are
                    // loaded.
                    BaseHttpUtils.Instance.SvAddress = dics["EpcSingleAddress"];

                    if (string.IsNullOrWhiteSpace(BaseHttpUtils.Instance.SvAddress))
                    {
                        BaseHttpUtils.Instance.SvAddress =
                            BaseWcfDataLoader.Instance.GetServerAddress(dics["StoreId"], CommonBase.GlobalProjectCode,
                                dics["AreaCode"]);
                        if (!string.IsNullOrWhiteSpace(BaseHttpUtils.Instance.SvAddress))
                        {
                            RegistryKeyHelper.SetKey("EpcSingleAddress", BaseHttpUtils.Instance.SvAddress,
                                "ZalvaVelEpcClient");
                        }
                    }

                    
                    if (string.IsNullOrWhiteSpace(BaseHttpUtils.Instance.SvAddress))
                        return;
                }
                catch (Exception ex)
                {
                	Logger.Error("GetSvAddress",ex);

                	return;
                }

                try
                {
                    List<AdvModel> AdvList = BaseWcfDataLoader.Instance.GetAdvInfo(CommonBase.GlobalProjectCode,
                        CommonBase.GlobalAdvSystem);

                    // Adverts are split by AdvType; types other than the three handled codes are
                    // ignored.
                    if (AdvList != null && AdvList.Count > 0)
                    {
                        List<AdvModel> HomeAdvList = AdvList.Where(P => P.AdvType == "DIC021001")
                            .ToList();

                        if (HomeAdvList != null && HomeAdvList.Count > 0)
                        {
                            try
                            {
                                foreach (AdvModel item in HomeAdvList)
                                {
                                    // Each advert is repeated AdvDuration times, so the one-second
                                    // timer shows it for that many seconds; a duration of zero or
                                    // less counts as 1. Advert A with 3 and B with 0 give [A, A,
                                    // A, B].
                                    int dur = item.AdvDuration;
                                    if (dur <= 0)
                                        dur = 1;
                                    for (int i = 0; i < dur; i++)
                                    {
                                        HomeAdList.Add(item);
                                    }
                                }

                                StartAd();
                            }
                            catch (Exception ex)
                            {
                                Logger.Error("GetAdvInfo", ex);
                            }
                        }

                        List<AdvModel> hotList =
                            AdvList.Where(P => P.AdvType == "DIC021005").ToList();

                        LstHomeAd = hotList;

                        LstSpecialAd = AdvList.Where(P => P.AdvType == "DIC021010").ToList();
                    }

                }
                catch
                {
                }
            });

        }

        /// <summary>
        /// Creates and starts the one-second timer only once. Later calls do nothing, so adverts
        /// added by another GetLoginAd call join the existing rotation.
        /// </summary>
        public void StartAd()
        {
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 1000;
                timer.Elapsed += Timer_Elapsed;

                timer.Start();
            }
        }

        /// <summary>
        /// Index of the next slot in HomeAdList and the image path last shown, both used only by
        /// Timer_Elapsed.
        /// </summary>
        private int adCnt = 0;
        public string lastUrl;

        /// <summary>
        /// Runs on a thread-pool thread each second: it wraps adCnt to 0 after the last slot, shows
        /// that slot's image and advances. With [A, A, A, B] the index goes 0, 1, 2, 3, 0, and
        /// LoginAdImage changes only on the A-to-B and B-to-A steps because lastUrl filters
        /// repeats. An empty list throws on indexing, and the catch swallows it.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (adCnt == HomeAdList.Count)
                {
                    adCnt = 0;
                }

                LoginAdModel = HomeAdList[adCnt];

                string urlPath = LoginAdModel.AdvContentNew ?? "";

                if (lastUrl != urlPath)
                {
                    LoginAdImage = urlPath;
                }

                lastUrl = urlPath;

                adCnt++;
            }
            catch
            { }
        }

        /// <summary>
        /// Called from SaveUserAndClose before the dialog closes; errors from stopping or disposing
        /// are ignored.
        /// </summary>
        public void StopAd()
        {
            if (timer!=null)
            {
                try
                {
                    timer.Stop();
                    timer.Dispose();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Opens the advert target through the shell when its action is DIC022003 and the target
        /// starts with http.
        /// </summary>
        private void AdImg_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.Image image = (System.Windows.Controls.Image)sender;
            if(image!=null&& image.Tag != null)
            {
                AdvModel AdModel = image.Tag as AdvModel;
                if (AdModel != null && AdModel.AdvAction == "DIC022003" && !string.IsNullOrWhiteSpace(AdModel.AdvTarget))
                {
                    if (AdModel.AdvTarget.StartsWith("http") || AdModel.AdvTarget.StartsWith("https"))
                    {
                        Process.Start(AdModel.AdvTarget);
                    }
                }
            }
        }
        #endregion

        #region EXT 登录框

        public ICommand GiveUpLoginCmd { get; set; }

        private Visibility _BagVisible = Visibility.Collapsed;

        /// <summary>
        /// Visibility of the login-queue overlay; LoginProc's finally block reads it to decide
        /// whether to re-enable the login button.
        /// </summary>
        public Visibility BagVisible
        {
            get => _BagVisible;
            set
            {
                if(_BagVisible != value)
                {
                    _BagVisible = value;
                    RaisePropertyChanged("BagVisible");
                }
            }
        }

        private int _WaittingDuration;

        /// <summary>
        /// Seconds left in the login queue, set from the server reply in LoginFunc and counted down
        /// by T_Tick.
        /// </summary>
        public int WaittingDuration
        {
            get => _WaittingDuration;
            set
            {
                if (_WaittingDuration != value)
                {
                    _WaittingDuration = value;
                    RaisePropertyChanged("WaittingDuration");
                }
            }
        }

        /// <summary>
        /// Leaves the queue only if the server confirms; otherwise the overlay and the polling
        /// continue.
        /// </summary>
        public void GiveUpLogin()
        {
            if (BaseWcfDataLoader.Instance.ConfirmBagLogin(false, CommonGlobal.Instance.BagLoginKey))
            {
                BagVisible = Visibility.Collapsed;
                LoadBtnIsEnabled = true;

                if (waitTime != null)
                {
                    waitTime.Stop();
                }
            }
        }

        /// <summary>
        /// Does nothing until InitializeTimer has run; LoginProc calls InitializeTimer before
        /// starting the task that reaches here.
        /// </summary>
        public void StartWaitLogin()
        {
            if (waitTime != null)
            {
                waitTime.Start();
            }
        }

        /// <summary>
        /// Created on the UI thread by InitializeTimer and shared by StartWaitLogin, T_Tick,
        /// GetBagLoginStatus and GiveUpLogin.
        /// </summary>
        DispatcherTimer waitTime;

        public void InitializeTimer()
        {
            if (waitTime == null)
            {
                waitTime = new DispatcherTimer();
                waitTime.Interval = TimeSpan.FromSeconds(1);
                waitTime.Tick += T_Tick;
            }
        }

        /// <summary>
        /// Runs on the UI thread once a second. When the count is 0 it stops the timer and restores
        /// the login button, but the count is still decremented and the status polled once more on
        /// that tick. A duration of 3 polls at 3 to 2, 2 to 1, 1 to 0 and then at 0.
        /// </summary>
        void T_Tick(object sender, EventArgs e)
        {
            if(WaittingDuration == 0)
            {
                waitTime.Stop();
                BagVisible = Visibility.Collapsed;
                LoadBtnIsEnabled = true;
            }

            WaittingDuration--;

            GetBagLoginStatus();
        }

        /// <summary>
        /// Status "1" completes the login through LoginSucess and SaveUserAndClose. The queue code
        /// means still waiting and changes nothing. Any other status stops the wait and shows the
        /// server message, and a null reply is ignored until the next tick.
        /// </summary>
        private void GetBagLoginStatus()
        {
            Task.Factory.StartNew(() => {
                var loginModel = BaseWcfDataLoader.Instance.BagLoginStatus(CommonGlobal.Instance.BagLoginKey);
                if (loginModel != null)
                {
                    if (loginModel.Status == "1")
                    {
                        waitTime.Stop();
                        BagVisible = Visibility.Collapsed;

                        var flg = LoginSucess(loginModel);
                        SaveUserAndClose(flg);
                    }
                    else if(loginModel.Status != CommonBase.BagLoginCode)
                    {
                        waitTime.Stop();
                        BagVisible = Visibility.Collapsed;

                        LoginDoningText = loginModel.Message;
                        LoadBtnIsEnabled = true;
                    }
                }

            });
        }
        #endregion

        #region 第三方登录扩展

        public void OpenWXLogin()
        {
            OpenThirdLogin((int)LoginViewType.WechatLogin);
        }

        public void OpenQQLogin()
        {
            OpenThirdLogin((int)LoginViewType.QQLogin);
        }

        /// <summary>
        /// Refuses while BtnStoreRegEnabled is true. Otherwise it asks the server for the
        /// authorisation and redirect addresses and opens ThirdLoginWindow modally, which reports
        /// back through LoginSuccess.
        /// </summary>
        void OpenThirdLogin(int type)
        {
            try
            {
                if (this.BtnStoreRegEnabled)
                {
                    this.SetLoginStateMsg("请先绑定店铺");

                    return;
                }

                // The reply is dynamic, so auth_url and redirect_url are bound by name at run
                // time; a missing member throws and the catch logs it.
                dynamic tp = BaseWcfDataLoader.Instance.ThirdLoginUrl(type);

                if(tp != null)
                {
                    string uri =tp.auth_url;
                    string redirectUrl = tp.redirect_url;
                    ThirdLoginWindow tw = new ThirdLoginWindow(type,uri, redirectUrl);
                    tw.LoginSuccessAction = LoginSuccess;
                    tw.ShowInTaskbar = false;
                    tw.Owner = this.MainWindow;
                    tw.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                    tw.ShowDialog();
                }
                else
                {
                    this.SetLoginStateMsg("未获取到地址信息!");
                }

            }
            catch (Exception ex)
            {
               Logger.Error("OpenThirdLogin", ex);
            }
        }

        /// <summary>
        /// Exchanges the authorisation code for account data. WeChat replies carry the id as openid
        /// and others as OpenId. A blank id ends quietly; otherwise the whole reply text goes to
        /// LoginProc as thirdContent.
        /// </summary>
        public void LoginSuccess(int type,string code)
        {
            dynamic lm = BaseWcfDataLoader.Instance.ThirdLoginAuthInfo(type, code);

            if(lm != null)
            {
                string openId = lm.OpenId;

                if (type == (int)LoginViewType.WechatLogin)
                {
                    openId = lm.openid;
                }

                if (string.IsNullOrWhiteSpace(openId))
                {
                    return;
                }

                this.LoginProc(type, openId, lm.ToString());
            }
            else
            {
                Logger.Error("未获取到授权相关信息!");
            }
        }

        #endregion

    }
}
