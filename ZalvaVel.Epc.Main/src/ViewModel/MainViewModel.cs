/*
 * Acts as the single shared view model of the main window. It holds the bound UI state: window and
 * ad sizes, VIN input, the two manufacturer lists, unread counters, visibility flags and the
 * recommend and QR panels. The constructor subscribes to global events that forward into these
 * members and starts four background threads. Each thread blocks on an AutoResetEvent and runs a
 * flash loop when signalled. A 5-second timer polls messages on XP systems and refreshes tokens
 * every 48 ticks. Incoming messages, polled in CheckImMsg or pushed through msgUtils.RcvAction,
 * all pass through ProMsg and MessageElemArray, which route them to balloons, sounds, counters,
 * chat and flashing.
 */
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Events.Models;
using ZalvaVel.Epc.Main.Events;
using ZalvaVel.Epc.Main.Modules;
using ZalvaVel.Epc.Main.Utils;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.Util;
using Hardcodet.Wpf.TaskbarNotification;
using LicenseBase;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Timer = System.Timers.Timer;

namespace ZalvaVel.Epc.Main.ViewModel
{
    /// <summary>
    /// Exported with the Shared creation policy, so every MEF import of MainViewModel receives one
    /// instance, and the event subscriptions and flash threads set up in the constructor exist once
    /// per container rather than once per import.
    /// </summary>
    [Export(typeof(MainViewModel))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class MainViewModel : NotificationObject
    {
        /// <summary>
        /// Signalled by AddToBalloon after a message is added to the bottom message centre. The
        /// thread started in MessageBottomeFlashStart waits on it and then runs BottomMsgFlash. The
        /// constructor creates it, so it is non-null before any message can be processed.
        /// </summary>
        public AutoResetEvent MsgBottomeResetEvent { get; set; }

        /// <summary>
        /// Signalled by ProMsg for the appraise, profit, upgrade, notice and system senders.
        /// AddNewSysMsg waits on it and starts SysMsgFlash.
        /// </summary>
        public AutoResetEvent SysMsgResetEvent { get; set; }

        /// <summary>
        /// Signalled by ProMsg for an incoming chat message while IsChartOpen is false.
        /// AddNewChartMsg waits on it and starts CharMsgFlash.
        /// </summary>
        public AutoResetEvent ChartMsgResetEvent { get; set; }

        /// <summary>
        /// Signalled by ProMsg together with the system and chat events. AddNewMsg waits on it and
        /// starts the taskbar and tray icon flash in IconFlash.
        /// </summary>
        public AutoResetEvent IconResetEvent { get; set; }

        /// <summary>
        /// Assigned from outside after construction. Init, DefaultAd, LoadBrowser, SetMaxStyle,
        /// IconFlash and the chat shake dereference it without a null check, so it must be set
        /// before any of them runs.
        /// </summary>
        public MainWindow MainWindow { get; set; }

        /// <summary>
        /// 令牌
        /// </summary>
        public int TickToken { get; set; }

        /// <summary>
        /// Null until StartTimer runs. As a System.Timers.Timer it raises Elapsed on a thread-pool
        /// thread, so everything GlobalTimer_Elapsed calls runs off the UI thread.
        /// </summary>
        public Timer GlobalTimer { get; set; }

        #region 构造函数

        /// <summary>
        /// MEF calls this parameterless constructor once because of the Shared policy. All wiring
        /// happens here: global event subscriptions, command creation, collection setup and the
        /// start of the four flash threads.
        /// </summary>
        [ImportingConstructor]
        public MainViewModel()
        {
            // Each static event is wired to a private or public handler of this class: window
            // width and height, refreshed authorisation, recommend info, window size mode, opening
            // a chat, and closing the bottom message centre.
            WindowSizeWChangeEvent.Instance.Subscribe(delegate (double value) { SetWindowWidth(value); });
            WindowSizeHChangeEvent.Instance.Subscribe(delegate (double value) { SetWindowHeight(value); });
            RefreshAuthorEvent.Instance.Subscribe(delegate (string value) { RefreshBtnState(value); });
            RecommendEvent.Instance.Subscribe(delegate (CompanyBonunsMaster_Model value) { ShowRecommend(value); });
            SetWindowSizeEvent.Instance.Subscribe(delegate (string value) { SetWindowSize(value); });
            OpenChartEvent.Instance.Subscribe(delegate (string code) { OpenChartWindow(code); });
            CloseMsgEvent.Instance.Subscribe(delegate (string str) { CloseMsg(str); });
            // The commands get no can-execute predicate, so they are always enabled. Their
            // handlers assume that PopVinLen and the other view-assigned members have been set.
            DALDARAQueryCmd = new DelegateCommand(DALDARAQuery);
            HorQueryCmd = new DelegateCommand(HorQuery);
            UpdateVersionCmd = new DelegateCommand(UpdateVersion);
            CloseUpdateCmd = new DelegateCommand(CloseUpdate);
            ShowWechatCmd = new DelegateCommand(ShowWechat);
            ShowVinImageCmd = new DelegateCommand(ShowVinImage);
            // The collections are created here before any loader runs. LoadDaldaraManufacturerList
            // and LoadHorManufacturerList call Count and Clear on them without null checks.
            DaldaraManufacturerList = new ObservableCollection<EPCManufacturerModel>();
            HorManufacturerList = new ObservableCollection<HorizontalEpcMenuModel>();
            // Starting ListManu empty makes LoadManuList see a count of 0 on its first call and
            // fetch the master manufacturer list from the service.
            ListManu = new List<AllManuModel>();
            AdList = new ObservableCollection<AdvModel>();
            // Runs last so that the four AutoResetEvents exist before any incoming message can
            // reach ProMsg, which calls Set on them directly.
            MessageFlashStart();
        }

        /// <summary>
        /// 启动定时器
        /// </summary>
        public void StartTimer()
        {
            // Every call builds a new Timer and stores it in GlobalTimer. The 5000 ms interval
            // with the default AutoReset makes Elapsed fire every 5 seconds until TimerDispose
            // stops it.
            GlobalTimer = new Timer();
            GlobalTimer.Interval = 5000;
            GlobalTimer.Elapsed += GlobalTimer_Elapsed;
            GlobalTimer.Start();
        }

        /// <summary>
        /// 停止定时器
        /// </summary>
        public void TimerDispose()
        {
            // GlobalTimer is only assigned by StartTimer, so StartTimer must have run before this
            // is called.
            GlobalTimer.Stop();
            GlobalTimer.Dispose();
        }

        /// <summary>
        /// Runs on a pool thread every 5 seconds. It polls messages on every tick and refreshes the
        /// tokens and the profit figure only on each 48th tick.
        /// </summary>
        private void GlobalTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Called on every tick. CheckImMsg returns at once unless the system is flagged as XP,
            // so on other systems this only advances the counter.
            CheckImMsg();
            TickToken++;
            // TickToken counts ticks since the last refresh. At 5 seconds per tick, 48 ticks is
            // 240 seconds, so tokens and profit are refreshed about every 4 minutes.
            if (TickToken % 48 == 0)
            {
                try
                {
                    Logger.Info($"RefreshToken Start...");
                    // Status "1" counts as success. Content is read as a dynamic object whose
                    // Token and LsToken members are cast to strings.
                    var res = BaseWcfDataLoader.Instance.RefreshToken();
                    if (res != null && res.Status == "1")
                    {
                        // Token goes to BaseHttpUtils for later HTTP calls. LsToken goes to
                        // CommonGlobal, where OpenInquiry, OpenQuoted, OpenPartPublish, OpenSysMsg
                        // and OpenChart read it into their URLs and script.
                        BaseHttpUtils.Instance.Token = (string)res.Content.Token;
                        CommonGlobal.Instance.LsToken = (string)res.Content.LsToken;
                        Logger.Info($"RefreshToken End...");
                    }
                    else if (res != null && res.Status != "1")
                    {
                        TopMessage.Error(res.Message);
                    }
                }
                catch (Exception ex)
                {
                    // A failed refresh is only logged. The profit query below still runs and the
                    // counter is still reset, so the next attempt comes another 48 ticks later.
                    Logger.Error("RefreshToken", ex);
                }
                //获取本公司剩余佣金
                QueryCurrentCompanyProfitInfo();
                // The reset runs whether or not the refresh succeeded, which keeps TickToken
                // within 0 to 48.
                TickToken = 0;
            }
        }

        /// <summary>
        /// Polling path for XP systems, where InitMsgCenter returns without connecting the message
        /// centre. Each server record is rebuilt as a RcvMsgModel so that it takes the same ProMsg
        /// route as pushed messages.
        /// </summary>
        public void CheckImMsg()
        {
            // Only XP systems poll here. Other systems receive messages through
            // msgUtils.RcvAction, which is set in InitMsgCenter.
            if (!CommonGlobal.Instance.IsXpSys) { return; }
            var item = BaseWcfDataLoader.Instance.QueryCurrentUserMessage();
            if (item != null && item.Count > 0)
            {
                foreach (var it in item)
                {
                    // Records with a blank body are skipped before JSON parsing, so they produce
                    // no message.
                    if (string.IsNullOrWhiteSpace(it.msg_body))
                    {
                        continue;
                    }
                    // The body is a JSON array. One record can hold several elements, and each
                    // becomes its own RcvMsgModel that is passed separately to ProMsg.
                    List<MsgBodyModel> msglist = JsonHelper.ConvertTo<List<MsgBodyModel>>(it.msg_body);
                    if (msglist != null && msglist.Count > 0)
                    {
                        foreach (var mit in msglist)
                        {
                            ElemModel elemModel = new ElemModel();
                            // Image elements carry no usable text. The placeholder ChartImgStr
                            // fills both data and text, and elem_type 1 makes MessageElemArray
                            // show the placeholder for chat.
                            if (mit.MsgType == "TIMImageElem")
                            {
                                elemModel.custom_elem_desc = ChartStr;
                                elemModel.custom_elem_data = ChartImgStr;
                                elemModel.text_elem_content = ChartImgStr;
                                elemModel.elem_type = 1;
                            }
                            else if (mit.MsgType == "TIMTextElem")
                            {
                                elemModel.custom_elem_desc = ChartStr;
                                elemModel.custom_elem_data = mit.MsgContent?.Text;
                                elemModel.text_elem_content = mit.MsgContent?.Text;
                            }
                            else
                            {
                                elemModel.custom_elem_desc = mit.MsgContent?.Desc;
                                elemModel.custom_elem_data = mit.MsgContent?.Data;
                                elemModel.text_elem_content = mit.MsgContent?.Data;
                            }
                            // message_is_from_self is false, so chat senders reach the incoming
                            // branch of ProMsg. The parsed send time goes into
                            // message_client_time, and message_server_time keeps the model's
                            // default.
                            var model = new RcvMsgModel()
                            {
                                message_sender = it.from_account,
                                message_client_time = ConvertDateTimeToLong(it.send_times),
                                message_is_from_self = false,
                                message_elem_array = new List<ElemModel>() { elemModel },
                                message_sender_profile = new MessageSenderProfileModel()
                                {
                                    user_profile_identifier = it.from_account,
                                    user_profile_nick_name = it.from_nike_name
                                }
                            };

                            // 处理消息
                            ProMsg(model);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a date string into seconds since the Unix epoch. A blank string returns 0. For a
        /// non-blank string that does not parse, TryParse resets the out value to
        /// DateTime.MinValue, so the result is a large negative number rather than 0.
        /// </summary>
        private long ConvertDateTimeToLong(string d)
        {
            if (string.IsNullOrWhiteSpace(d))
            {
                return 0;
            }
            try
            {
                DateTime posttime = DateTime.Now;
                DateTime.TryParse(d, out posttime);
                // The 1970-01-01 value is converted to local time, so a locally parsed date gives
                // epoch seconds. For example, at UTC+8 the start is 08:00, and "1970-01-02 08:00"
                // gives 86400.
                DateTime dateStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                TimeSpan toNow = posttime - dateStart;
                // Convert.ToInt64 rounds the fractional seconds to the nearest whole second
                // instead of truncating them.
                return Convert.ToInt64(toNow.TotalSeconds);
            }
            catch (Exception ex)
            {
                // Any exception in the conversion is logged with the input and yields 0, the same
                // as a blank input.
                Logger.Error($"ConvertDateTimeToLong:{d}", ex);
                return 0;
            }
        }

        /// <summary>
        /// 根据授权设置EPC按钮状态
        /// </summary>
        public void SetEpcBtnState()
        {
            // The authority list is fetched on a pool thread. The button flags are therefore set
            // from that thread and raise PropertyChanged there.
            Task.Factory.StartNew(() =>
            {
                List<Authority> authList = BaseWcfDataLoader.Instance.GetAuthList();
                if (authList != null && authList.Count > 0)
                {
                    // Any licence code starting with "300" or "#300" enables the DALDARA button. Codes
                    // starting with "800" or "#800" enable the Hor button. This method only ever
                    // sets the flags to true and never clears them.
                    if (authList.Count(P => P.AuthCode.StartsWith("300") || P.AuthCode.StartsWith("#300")) > 0)
                    {
                        DaldaraBtnIsEnabled = true;
                    }
                    if (authList.Count(P => P.AuthCode.StartsWith("800") || P.AuthCode.StartsWith("#800")) > 0)
                    {
                        HorBtnIsEnabled = true;
                    }
                }
            });
            // Starts without waiting for the task above, so the licence-days check and the button
            // update run at the same time.
            GetLicenseValiDays();
        }

        /// <summary>
        /// 刷新授权后更新按钮状态和厂家列表
        /// </summary>
        public void RefreshBtnState(string str)
        {
            // A flag that is already true is never cleared, so the authority list is only fetched
            // again while at least one button is still disabled.
            if (!DaldaraBtnIsEnabled || !HorBtnIsEnabled)
            {
                SetEpcBtnState();
            }
            // Both reloads pass refresh = true. Each one clears its list and also refetches
            // ListManu through LoadManuList, so the master list is requested twice per refresh.
            LoadDaldaraManufacturerList(true);
            LoadHorManufacturerList(true);
        }

        #endregion

        /// <summary>
        /// Goes through the MainWindowWidth setter, so the global width, the remembered last width
        /// and the ad size are updated too.
        /// </summary>
        private void SetWindowWidth(double value)
        {
            MainWindowWidth = value;
        }

        /// <summary>
        /// Goes through the MainWindowHeight setter, with the same side effects on the global
        /// height, the last height and the ad size.
        /// </summary>
        private void SetWindowHeight(double value)
        {
            MainWindowHeight = value;
        }

        #region 查询

        private string storeTypeName;

        /// <summary>
        /// Starts collapsed. Nothing in this class changes it, so it only becomes visible if
        /// another caller sets it.
        /// </summary>
        public Visibility StoreTypeVisible
        {
            get { return storeTypeVisible; }
            set
            {
                storeTypeVisible = value;
                RaisePropertyChanged("StoreTypeVisible");
            }
        }

        Visibility storeTypeVisible = Visibility.Collapsed;

        public string StoreTypeName
        {
            get { return storeTypeName; }
            set
            {
                storeTypeName = value;
                RaisePropertyChanged("StoreTypeName");
            }
        }

        private string platformName;

        /// <summary>
        /// The setter also derives PlatformVisible. A blank name such as "" or "  " collapses the
        /// platform label, and any other text makes it visible.
        /// </summary>
        public string PlatformName
        {
            get { return platformName; }
            set
            {
                platformName = value;
                if (string.IsNullOrWhiteSpace(platformName))
                {
                    PlatformVisible = Visibility.Collapsed;
                }
                else
                {
                    PlatformVisible = Visibility.Visible;
                }
                RaisePropertyChanged("PlatformName");
            }
        }

        /// <summary>
        /// Collapsed until PlatformName is given a non-blank value in Init.
        /// </summary>
        Visibility platformVisible = Visibility.Collapsed;

        public Visibility PlatformVisible
        {
            get { return platformVisible; }
            set
            {
                platformVisible = value;
                RaisePropertyChanged("PlatformVisible");
            }
        }

        /// <summary>
        /// 是否正在获取APC数据
        /// </summary>
        public bool DaldaraQuerying { get; set; }

        /// <summary>
        /// 是否正在获取HOR数据
        /// </summary>
        public bool HorQuerying { get; set; }


        /// <summary>
        /// 所有厂家
        /// </summary>
        public List<AllManuModel> ListManu { get; set; }

        /// <summary>
        /// APC厂家列表
        /// </summary>
        public ObservableCollection<EPCManufacturerModel> DaldaraManufacturerList { get; set; }

        /// <summary>
        /// Hor厂家列表
        /// </summary>
        public ObservableCollection<HorizontalEpcMenuModel> HorManufacturerList { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        private string companyName;

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName
        {
            get { return companyName; }
            set
            {
                companyName = value;
                RaisePropertyChanged("CompanyName");
            }
        }


        /// <summary>
        /// The initial value bypasses the setter, so neither the global width nor LastMainWidth is
        /// set until a width is assigned through the property.
        /// </summary>
        private double mainWindowWidth = 1600;
        public double MainWindowWidth
        {
            get { return mainWindowWidth; }
            // Order matters: store the value, copy it to the global configuration as an int,
            // notify, remember it as the last width unless SetDeskSize has cleared IsSetLast, then
            // recompute the ad size from the new value.
            set { mainWindowWidth = value; ZalvaVel.Common.Views.Configuration.Configuration.GlobalWindowWidth = (int)mainWindowWidth; RaisePropertyChanged("MainWindowWidth"); if (IsSetLast) { LastMainWidth = mainWindowWidth; }; SetAdSize(); }
        }

        /// <summary>
        /// Like the width, the initial 900 bypasses the setter, so LastMainHeight starts at 0.
        /// </summary>
        private double mainWindowHeight = 900;
        public double MainWindowHeight
        {
            get { return mainWindowHeight; }
            // Mirrors the width setter: global height as an int, change notification, last height
            // while IsSetLast is true, then SetAdSize.
            set { mainWindowHeight = value; ZalvaVel.Common.Views.Configuration.Configuration.GlobalWindowHeight = (int)mainWindowHeight; RaisePropertyChanged("MainWindowHeight"); if (IsSetLast) { LastMainHeight = mainWindowHeight; }; SetAdSize(); }
        }

        /// <summary>
        /// Kept at 1400 unless SetAdSize recalculates it, which happens only on a primary screen
        /// below 1440 by 900.
        /// </summary>
        private double _AdWidth = 1400;

        public double AdWidth
        {
            get { return _AdWidth; }
            set
            {

                // The equality check avoids raising PropertyChanged when SetAdSize computes the
                // same width again on each resize.
                if (_AdWidth == value)
                {
                    return;
                }

                _AdWidth = value;

                RaisePropertyChanged("AdWidth");
            }
        }

        /// <summary>
        /// Kept at 700 unless SetAdSize recalculates it for a small primary screen.
        /// </summary>
        private double _AdHeight = 700;

        public double AdHeight
        {
            get { return _AdHeight; }
            set
            {

                // Same guard as AdWidth, which suppresses redundant notifications during repeated
                // resizes.
                if (_AdHeight == value)
                {
                    return;
                }

                _AdHeight = value;

                RaisePropertyChanged("AdHeight");
            }
        }

        private string phoneTooltip;

        public string PhoneTooltip
        {
            get
            {
                // The getter checks in order. With no help number, it returns the plain label and
                // ignores any stored tooltip. With a number but no stored text, it returns the
                // label plus that number. Otherwise it returns the stored text.
                if (string.IsNullOrWhiteSpace(Global.Instance.PhoneHelpNum))
                {
                    return "客服热线";
                }
                if (string.IsNullOrWhiteSpace(phoneTooltip))
                {
                    return string.Format("客服热线:{0}", Global.Instance.PhoneHelpNum);
                }
                return phoneTooltip;
            }
            set
            {
                phoneTooltip = value;
                RaisePropertyChanged("PhoneTooltip");
            }
        }

        /// <summary>
        /// 展示客服热线
        /// </summary>
        public void ShowHelpPhoneNum()
        {
            // The tooltip is formatted from Global.Instance.PhoneHelpNum after GetPhoneHelpNum
            // returns. If the number is still blank, the getter's first check keeps showing the
            // plain label.
            InnerRemoteHelp.GetPhoneHelpNum();
            PhoneTooltip = string.Format("客服热线:{0}", Global.Instance.PhoneHelpNum);
        }



        private string vINCode;

        public string VINCode
        {
            get { return vINCode; }
            set
            {
                // The value is trimmed before it is stored. For example, " LSV123 " is kept as
                // "LSV123", and VinLen becomes 6.
                vINCode = value;
                if (value != null)
                {
                    vINCode = value.Trim();
                }
                // The length popup is touched only after a view has assigned PopVinLen. It opens
                // for any non-blank VIN and closes for a blank one.
                if (PopVinLen != null)
                {
                    PopVinLen.IsOpen = string.IsNullOrWhiteSpace(vINCode) ? false : true;
                }
                VinLen = vINCode.Length;
                RaisePropertyChanged("VINCode");
            }
        }

        private int vinLen = 0;
        public int VinLen
        {
            get { return vinLen; }
            set
            {
                vinLen = value;
                RaisePropertyChanged("VinLen");
            }
        }

        /// <summary>
        /// Assigned by the view. DALDARAQuery and HorQuery close it before navigating and use it
        /// without a null check.
        /// </summary>
        public Popup PopVinLen { get; set; }

        private bool daldaraBtnIsEnabled;
        /// <summary>
        /// Set to true by SetEpcBtnState on a pool thread. RefreshBtnState reads it to decide
        /// whether authorisation must be fetched again.
        /// </summary>
        public bool DaldaraBtnIsEnabled
        {
            get { return daldaraBtnIsEnabled; }
            set
            {
                this.daldaraBtnIsEnabled = value;
                this.RaisePropertyChanged("DaldaraBtnIsEnabled");
            }
        }

        private bool horBtnIsEnabled;
        /// <summary>
        /// Like DaldaraBtnIsEnabled, it is only ever set to true by SetEpcBtnState, and
        /// RefreshBtnState reads it.
        /// </summary>
        public bool HorBtnIsEnabled
        {
            get { return horBtnIsEnabled; }
            set
            {
                this.horBtnIsEnabled = value;
                this.RaisePropertyChanged("HorBtnIsEnabled");
            }
        }


        private Visibility versionVisible = Visibility.Collapsed;
        /// <summary>
        /// Hidden by CloseUpdate. It starts collapsed, so the update notice appears only when
        /// something sets it to Visible.
        /// </summary>
        public Visibility VersionVisible
        {
            get { return versionVisible; }
            set
            {
                versionVisible = value;
                RaisePropertyChanged("VersionVisible");
            }
        }

        private string newVersion;
        public string NewVersion
        {
            get { return newVersion; }
            set
            {
                newVersion = value;
                RaisePropertyChanged("NewVersion");
            }
        }

        private Visibility licenseValiDaysVisible = Visibility.Collapsed;
        /// <summary>
        /// Made visible by GetLicenseValiDays when 7 or fewer licence days remain. It is collapsed
        /// again at the start of each check.
        /// </summary>
        public Visibility LicenseValiDaysVisible
        {
            get { return licenseValiDaysVisible; }
            set
            {
                licenseValiDaysVisible = value;
                RaisePropertyChanged("LicenseValiDaysVisible");
            }
        }

        private string licenseValiDays;

        /// <summary>
        /// Holds the formatted remaining-days text. It is rewritten on every successful server
        /// check, even when the warning stays hidden.
        /// </summary>
        public string LicenseValiDays
        {
            get { return licenseValiDays; }
            set
            {
                licenseValiDays = value;
                RaisePropertyChanged("LicenseValiDays");
            }
        }

        private Visibility wechatVisibility = Visibility.Collapsed;
        /// <summary>
        /// Set to Visible by ShowWechat. It starts collapsed.
        /// </summary>
        public Visibility WechatVisibility
        {
            get { return wechatVisibility; }
            set
            {
                wechatVisibility = value;
                RaisePropertyChanged("WechatVisibility");
            }
        }

        private bool adChecked1 = true;
        /// <summary>
        /// Only the first of the three ad selectors starts checked, so the first ad is the initial
        /// choice.
        /// </summary>
        public bool AdChecked1
        {
            get { return adChecked1; }
            set
            {
                adChecked1 = value;
                RaisePropertyChanged("AdChecked1");
            }
        }

        private bool adChecked2 = false;
        public bool AdChecked2
        {
            get { return adChecked2; }
            set
            {
                adChecked2 = value;
                RaisePropertyChanged("AdChecked2");
            }
        }

        private bool adChecked3 = false;
        public bool AdChecked3
        {
            get { return adChecked3; }
            set
            {
                adChecked3 = value;
                RaisePropertyChanged("AdChecked3");
            }
        }

        private Visibility _IsWebVisibility = Visibility.Collapsed;

        /// <summary>
        /// Made visible by Init when Global.Instance.IsQCJ() is false.
        /// </summary>
        public Visibility IsWebVisibility
        {
            get { return _IsWebVisibility; }
            set
            {
                _IsWebVisibility = value;
                RaisePropertyChanged("IsWebVisibility");
            }
        }

        private Visibility pubPriceVisible = Visibility.Collapsed;

        public Visibility PubPriceVisible
        {
            get { return pubPriceVisible; }
            set { pubPriceVisible = value; RaisePropertyChanged("PubPriceVisible"); }
        }
        #endregion

        private ObservableCollection<AdvModel> adList = new ObservableCollection<AdvModel>();

        public ObservableCollection<AdvModel> AdList
        {
            get { return adList; }
            // The constructor replaces the field's initial collection before a view can bind to
            // it. The setter raises no change notification.
            set { adList = value; }
        }

        /// <summary>
        /// 托盘程序
        /// </summary>
        public TaskbarIcon NotiTaskbar { get; set; }

        /// <summary>
        /// Display text that starts as "10S". The equality guard below skips notification when the
        /// same text is set again.
        /// </summary>
        private string _SpecialSec = "10S";

        public string SpecialSec
        {
            get { return _SpecialSec; }
            set
            {

                if (_SpecialSec == value)
                {
                    return;
                }

                _SpecialSec = value;

                RaisePropertyChanged("SpecialSec");
            }
        }

        private ImageSource _WxImageSource;

        /// <summary>
        /// Filled by GetWebchatCode on the UI dispatcher once a link has been fetched. It stays
        /// null while IsOpenWechat is already true.
        /// </summary>
        public ImageSource WxImageSource
        {
            get { return _WxImageSource; }
            set
            {

                if (_WxImageSource == value)
                {
                    return;
                }

                _WxImageSource = value;

                RaisePropertyChanged("WxImageSource");
            }
        }

        private bool _IsOpenWechat;

        /// <summary>
        /// GetWebchatCode sets it to true before the QR image is fetched, so the view can open its
        /// panel before the image arrives.
        /// </summary>
        public bool IsOpenWechat
        {
            get { return _IsOpenWechat; }
            set
            {

                if (_IsOpenWechat == value)
                {
                    return;
                }

                _IsOpenWechat = value;

                RaisePropertyChanged("IsOpenWechat");
            }
        }




        #region 对外命令

        /// <summary>
        /// 客服热线
        /// </summary>
        public ICommand PhoneHelpCommand { get; set; }

        /// <summary>
        /// 最小化
        /// </summary>
        public ICommand MinCommand { get; set; }

        /// <summary>
        /// 关闭
        /// </summary>
        public ICommand CloseCommand { get; set; }

        /// <summary>
        /// 查询APC
        /// </summary>
        public ICommand DALDARAQueryCmd { get; set; }

        /// <summary>
        /// 查询MOT
        /// </summary>
        public ICommand HorQueryCmd { get; set; }

        /// <summary>
        /// 获取最新版本
        /// </summary>
        public ICommand UpdateVersionCmd { get; set; }

        /// <summary>
        /// 关闭版本更新提醒
        /// </summary>
        public ICommand CloseUpdateCmd { get; set; }

        /// <summary>
        /// 展示微信二维码
        /// </summary>
        public ICommand ShowWechatCmd { get; set; }

        /// <summary>
        /// 展示VIN码图片
        /// </summary>
        public ICommand ShowVinImageCmd { get; set; }
        #endregion




        /// <summary>
        /// 查询APC
        /// </summary>
        public void DALDARAQuery()
        {
            // PopVinLen must be assigned before this runs. A non-blank VIN is resolved to a
            // manufacturer id through the service. A blank VIN publishes empty ids, so navigation
            // goes ahead without a manufacturer.
            PopVinLen.IsOpen = false;
            string manuId = string.Empty;
            if (!string.IsNullOrWhiteSpace(VINCode))
            {
                manuId = BaseWcfDataLoader.Instance.GetManuByVinCode(VINCode);
            }
            // The Prism aggregator is resolved from the ServiceLocator on every call. The event
            // carries the same id as both ManuId and FacId, together with the trimmed VIN.
            IEventAggregator aggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            aggregator.GetEvent<EpcNavEvent>().Publish(new ManufacturerNavModel() { ManuId = manuId, FacId = manuId, VinCode = VINCode });
        }

        /// <summary>
        /// 查询MOT
        /// </summary>
        public void HorQuery()
        {
            // Same VIN-to-manufacturer lookup as DALDARAQuery, but published through the static
            // SingleEpcNavEvent with the id in ManufactualId.
            PopVinLen.IsOpen = false;
            string manuId = string.Empty;
            if (!string.IsNullOrWhiteSpace(VINCode))
            {
                manuId = BaseWcfDataLoader.Instance.GetManuByVinCode(VINCode);
            }
            SingleEpcNavEvent.Instance.Publish(new ManufacturerNavModel() { ManufactualId = manuId, VinCode = VINCode });
        }

        /// <summary>
        /// 升级版本
        /// </summary>
        public void UpdateVersion()
        {
            // Starts the updater only if no process named EpcUpdater is running.
            // GetFileNameWithoutExtension leaves an extension-less name unchanged. If the updater
            // is already running, nothing happens.
            try
            {
                string updateName = "EpcUpdater";
                var p = Process.GetProcesses().Where(it => it.ProcessName == System.IO.Path.GetFileNameWithoutExtension(updateName)).FirstOrDefault();
                if (p == null)
                {
                    var url = UpdaterHelper.Url;
                    // An empty UpdaterHelper.Url returns before any process is started, so the
                    // application keeps running.
                    if (string.IsNullOrEmpty(url)) { return; }
                    Process p1 = new Process();
                    p1.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("{0}.exe", updateName));
                    // Arguments are space-separated key=value pairs, for example "version=<new>
                    // oldversion=<current> appname=ZalvaVel.Epc.Main url=<url>". No value is
                    // quoted.
                    p1.StartInfo.Arguments =
                        string.Format("version={0} oldversion={1} appname={2} url={3}", UpdaterHelper.NewVersion, ZalvaVelBase.GetAppCurrentVersion(), "ZalvaVel.Epc.Main", url);
                    p1.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    p1.Start();
                    // The current process is killed right after the updater starts, without
                    // waiting for it and without the normal shutdown path. Any code placed after
                    // this line does not run.
                    Process.GetCurrentProcess().Kill();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, and the application keeps running on its current version.
                Logger.Error("更新", ex);
            }
        }

        /// <summary>
        /// 关闭升级提醒
        /// </summary>
        public void CloseUpdate()
        {
            // Only hides the notice. UpdateVersion is not called, so the update can still be
            // started later.
            VersionVisible = Visibility.Collapsed;
        }

        public void GetLicenseValiDays()
        {
            // Runs on a pool thread. The warning is hidden first, so a server response that no
            // longer needs it leaves it collapsed.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                LicenseValiDaysVisible = Visibility.Collapsed;
                var server = BaseWcfDataLoader.Instance.CheckServerStatus(CommonGlobal.Instance.ClientGuid, "", "", false);
                // A null server status leaves both the text and the visibility as they were after
                // the reset, which means the warning stays hidden.
                if (server != null)
                {
                    LicenseValiDays = string.Format("剩余许可天数 {0} 天", server.UKeyValidDays);
                    // Any count of 7 or less, including 0 and negative values, shows the warning.
                    // For example, 5 days shows the warning with 5 in the text, while 30 days
                    // updates the text but keeps it hidden.
                    if (server.UKeyValidDays <= 7)
                    {
                        LicenseValiDaysVisible = Visibility.Visible;

                        // The key status and error message are logged at error level whenever the
                        // warning is shown.
                        Logger.Error(string.Format("{0}:{1}", server.UKeyStatus, server.ErrorMsg), null);
                    }
                }
            });
        }

        /// <summary>
        /// 展示二维码
        /// </summary>
        public void ShowWechat()
        {
            // Only reveals the QR panel. The image itself comes from GetWebchatCode.
            WechatVisibility = Visibility.Visible;
        }

        #region Epc

        public void LoadDaldaraManufacturerList(bool refresh = false)
        {
            // All work runs on a pool thread. Every change to DaldaraManufacturerList goes through
            // a synchronous UIDispatcher.Invoke, because the bound ObservableCollection belongs to
            // the UI thread.
            Task.Factory.StartNew(() =>
            {
                // Runs before the busy check and outside the try, so ListManu may be refetched
                // even while another load is in progress.
                LoadManuList(refresh);
                try
                {
                    // DaldaraQuerying is a plain flag checked on a pool thread. The finally block
                    // clears it on every exit, including both early returns.
                    if (DaldaraQuerying) { return; }
                    DaldaraQuerying = true;
                    // With refresh set, the list is cleared synchronously before the fetch.
                    // Without refresh, an already filled list is left untouched and nothing is
                    // fetched.
                    if (refresh)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            DaldaraManufacturerList.Clear();
                        }));
                    }
                    else
                    {
                        if (DaldaraManufacturerList.Count > 0)
                        {
                            return;
                        }
                    }
                    var daldaraModels = BaseWcfDataLoader.Instance.GetDALDARAManufacturerList();
                    if (daldaraModels != null && daldaraModels.Length > 0)
                    {
                        foreach (BaseManufacturerExtend model in daldaraModels)
                        {
                            // A model is added only if no entry with the same ManuId exists. FacId
                            // and FacNumber both carry PinYin, FacAliase repeats the name, and the
                            // logo is loaded by id as "<id>.png".
                            if (DaldaraManufacturerList.Count((EPCManufacturerModel P) => P.ManuId == model.Id) == 0)
                            {
                                CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                                {
                                    DaldaraManufacturerList.Add(new EPCManufacturerModel()
                                    {
                                        ManuId = model.Id,
                                        AuthCode = model.AuthCode,
                                        FacId = model.PinYin,
                                        FacName = model.Name,
                                        FacNumber = model.PinYin,
                                        FacPinYin = "",
                                        FacAliase = model.Name,
                                        FacLogo = ImageExHelper.ByteArrayToBitmapImage(ImageType.Manufacture, model.Id, model.Id + ".png"),
                                        ImageScale = model.ImageScale,
                                        Discount = model.Discount,
                                        CarInfoVisible = model.VinInfoVisible,
                                        IsEnabled = true,
                                        ViewImage = model.ViewImage,
                                        ViewPart = model.ViewPart
                                    });
                                }));
                            }
                        }
                    }

                    // Master-list entries with Flag "0" that the DALDARA service did not return are
                    // still listed, but disabled. These entries carry only Id, name and logo.
                    IEnumerable<AllManuModel> enums = from P in ListManu where P.Flag == "0" select P;
                    if (enums != null && enums.Count() > 0)
                    {
                        foreach (var item in enums)
                        {
                            // Master entries are matched against the service result by id. For
                            // example, a Flag "0" entry with ManuId "A" is added disabled only
                            // when no returned model has Id "A".
                            if (daldaraModels.Count(P => P.Id == item.ManuId) == 0)
                            {
                                CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                                {
                                    DaldaraManufacturerList.Add(new EPCManufacturerModel
                                    {
                                        ManuId = item.ManuId,
                                        FacName = item.ManuName,
                                        FacLogo = ImageExHelper.ByteArrayToBitmapImage(ImageType.Manufacture, item.ManuId, item.ManuId + ".png"),
                                        IsEnabled = false,

                                    });
                                }));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged with its message. Entries added before the failure
                    // stay in the list.
                    Logger.Error(ex.Message, ex);
                }
                finally
                {
                    DaldaraQuerying = false;
                }
            });
        }

        /// <summary>
        /// Follows the same flow as the DALDARA loader with its own busy flag and list.
        /// Differences: models are added without a duplicate check, ImageScale is fixed at 1, and
        /// the logo is keyed by EpcAuthor.
        /// </summary>
        public void LoadHorManufacturerList(bool refresh = false)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Unlike the DALDARA loader, this call sits inside the try, so a failure here is
                    // logged and the Hor list is not loaded.
                    LoadManuList(refresh);
                    if (HorQuerying) { return; }
                    HorQuerying = true;
                    if (refresh)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            HorManufacturerList.Clear();
                        }));
                    }
                    else
                    {
                        if (HorManufacturerList.Count > 0)
                        {
                            return;
                        }
                    }
                    // Each returned model becomes an enabled entry whose AuthCode and logo key
                    // come from EpcAuthor.
                    var horModels = BaseWcfDataLoader.Instance.GetBaseAllCytaRexList();
                    if (horModels != null && horModels.Length > 0)
                    {
                        foreach (BaseCytaRexModel model in horModels)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                            {
                                HorManufacturerList.Add(new HorizontalEpcMenuModel()
                                {
                                    ID = model.ID,
                                    AuthCode = model.EpcAuthor,
                                    EpcName = model.EpcName,
                                    ImgSrc = ImageExHelper.ByteArrayToBitmapImage(ImageType.Manufacture, model.EpcAuthor, model.EpcAuthor + ".png"),
                                    ImageScale = 1,
                                    IsEnabled = true
                                });
                            }));
                        }
                    }

                    // Here the master entries flagged "1" are the ones filled in as disabled
                    // entries.
                    IEnumerable<AllManuModel> enums = from P in ListManu where P.Flag == "1" select P;
                    if (enums != null && enums.Count() > 0)
                    {
                        foreach (var item in enums)
                        {
                            // These entries are matched on EpcAuthor against ManuId. The disabled
                            // entries carry no ID, only the AuthCode, name and logo.
                            if (horModels.Count(P => P.EpcAuthor == item.ManuId) == 0)
                            {
                                CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                                {
                                    HorManufacturerList.Add(new HorizontalEpcMenuModel
                                    {
                                        AuthCode = item.ManuId,
                                        EpcName = item.ManuName,
                                        ImgSrc = ImageExHelper.ByteArrayToBitmapImage(ImageType.Manufacture, item.ManuId, item.ManuId + ".png"),
                                        IsEnabled = false,

                                    });
                                }));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                }
                finally
                {
                    // Cleared on every exit path, including the early returns for a busy or
                    // already filled list.
                    HorQuerying = false;
                }
            });
        }

        /// <summary>
        /// 加载所有厂家
        /// </summary>
        public void LoadManuList(bool refresh)
        {
            // Fetches when the list is null, empty or a refresh is requested. A null result leaves
            // ListManu null, so the next call fetches again.
            if ((ListManu == null || ListManu.Count == 0) || refresh)
            {
                ListManu = BaseWcfDataLoader.Instance.GetAllManuModelList();
            }
        }
        #endregion


        //展示特价区时，隐藏其他区域，展示特价区
        private Visibility _SpecialAdVisible = Visibility.Collapsed;

        /// <summary>
        /// The setter skips unchanged values, so repeated hides or shows raise no notification.
        /// </summary>
        public Visibility SpecialAdVisible
        {
            get { return _SpecialAdVisible; }
            set
            {

                if (_SpecialAdVisible == value)
                {
                    return;
                }

                _SpecialAdVisible = value;

                RaisePropertyChanged("SpecialAdVisible");
            }
        }

        /// <summary>
        /// Typed as Object so it can hold either a BitmapImage loaded from the server or whatever
        /// resource TryFindResource returns for the default ad.
        /// </summary>
        private Object _AdImageBrush1 = null;

        public Object AdImageBrush1
        {
            get { return _AdImageBrush1; }
            set
            {
                _AdImageBrush1 = value;

                RaisePropertyChanged("AdImageBrush1");
            }
        }

        private Object _AdImageBrush2 = null;

        public Object AdImageBrush2
        {
            get { return _AdImageBrush2; }
            set
            {
                _AdImageBrush2 = value;

                RaisePropertyChanged("AdImageBrush2");
            }
        }

        private Object _AdImageBrush3 = null;

        public Object AdImageBrush3
        {
            get { return _AdImageBrush3; }
            set
            {
                _AdImageBrush3 = value;

                RaisePropertyChanged("AdImageBrush3");
            }
        }

        /// <summary>
        /// 初始化广告
        /// </summary>
        public void InitAd()
        {
            // When Global.Instance.IsQCJ() is false, the defaults are applied synchronously on the
            // calling thread and nothing is fetched from the server.
            if (!Global.Instance.IsQCJ())
            {
                DefaultAd();
                return;
            }
            Task.Factory.StartNew(() =>
            {
                // The ad file list is fetched on a pool thread. The images are then created and
                // assigned inside one UIDispatcher.Invoke.
                string[] strFiles = BaseWcfDataLoader.Instance.GetAdImages();
                CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                {
                    if (strFiles != null)
                    {
                        foreach (var item in strFiles)
                        {
                            // The image URI combines SvAddress with the relative path, and
                            // backslashes become forward slashes. For example, "img\ad1.png" is
                            // appended as "img/ad1.png".
                            Object obj = new System.Windows.Media.Imaging.BitmapImage(new Uri(Path.Combine(BaseHttpUtils.Instance.SvAddress, item).Replace("\\", "/")));
                            // Slots are chosen by the lower-cased file name without its extension.
                            // For example, "Ad2.JPG" fills slot 2. Names other than ad1, ad2 and
                            // ad3 are ignored.
                            var str = Path.GetFileNameWithoutExtension(item).ToLower();
                            if (str == "ad1")
                            {
                                AdImageBrush1 = obj;
                            }
                            else if (str == "ad2")
                            {
                                AdImageBrush2 = obj;
                            }
                            else if (str == "ad3")
                            {
                                AdImageBrush3 = obj;
                            }
                        }
                    }
                    // Runs after the server images are assigned, so only the slots still empty
                    // fall back to the default resources.
                    DefaultAd();
                }));
            });
        }

        private void DefaultAd()
        {
            // Each slot is filled only if it is null, which keeps server images. A resource that
            // cannot be found leaves the slot null, because TryFindResource returns null.
            if (AdImageBrush1 == null)
            {
                AdImageBrush1 = MainWindow.TryFindResource("defaultad1");
            }
            if (AdImageBrush2 == null)
            {
                AdImageBrush2 = MainWindow.TryFindResource("defaultad2");
            }
            if (AdImageBrush3 == null)
            {
                AdImageBrush3 = MainWindow.TryFindResource("defaultad3");
            }
        }

        /// <summary>
        /// Set by Init, either from the platform logo bytes or from the window's "title" resource.
        /// </summary>
        public Object TitleImage
        {
            get { return _TitleImage; }
            set
            {
                _TitleImage = value;

                RaisePropertyChanged("TitleImage");
            }
        }

        private Object _TitleImage = null;

        internal void Init()
        {
            // Copies the company name and, if a platform is present, its short name. The latter
            // also sets PlatformVisible through the PlatformName setter.
            CompanyName = CommonGlobal.Instance.CompanyName;
            if (CommonGlobal.Instance.MyPlatform != null)
            {
                PlatformName = CommonGlobal.Instance.MyPlatform.PlatformShortName;
            }
            // With IsQCJ() true, the title comes from the platform logo bytes, and stays null if
            // there is no platform. Otherwise the "title" resource is used and the web button is
            // shown.
            if (Global.Instance.IsQCJ())
            {
                if (CommonGlobal.Instance.MyPlatform != null)
                {
                    TitleImage = ImageExHelper.BytesToImage(CommonGlobal.Instance.MyPlatform.PlatformLogo);
                }
            }
            else
            {
                TitleImage = MainWindow.TryFindResource("title");
                IsWebVisibility = Visibility.Visible;
            }
            // Loads the ads last. Its non-QCJ path uses MainWindow resources, so MainWindow must
            // already be set.
            InitAd();
        }

        /// <summary>
        /// VIN过滤器
        /// </summary>
        public AutoFilterVinNew VinFilter { get; set; }

        /// <summary>
        /// 展示VIN码图片
        /// </summary>
        public void ShowVinImage()
        {
            // The dialog is modal and owned by the application's main window. It reports the
            // chosen VIN back through GetVinCode.
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                Window win = new VinImageChoiseWindow(GetVinCode);
                win.Owner = Application.Current.MainWindow;
                win.ShowInTaskbar = false;
                win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                win.ShowDialog();
            }));
        }

        /// <summary>
        /// 展示VIN查询结果
        /// </summary>
        /// <param name="vinCode"></param>
        /// <returns></returns>
        public bool GetVinCode(string vinCode)
        {
            // The VIN is written into the filter editor, with null becoming "". DALDARAQuery reads
            // VINCode rather than the editor, so the query only sees the new VIN once the editor
            // text has reached VINCode.
            VinFilter.Editor.Text = vinCode ?? "";
            this.DALDARAQuery();
            // Always reports success to the dialog, whatever the query found.
            return true;
        }

        /// <summary>
        /// 推荐可见
        /// </summary>
        private Visibility _RecommendVisibility = Visibility.Collapsed;

        /// <summary>
        /// Made visible by ShowRecommend. The equality guard skips repeated sets.
        /// </summary>
        public Visibility RecommendVisibility
        {
            get { return _RecommendVisibility; }
            set
            {

                if (_RecommendVisibility == value)
                {
                    return;
                }

                _RecommendVisibility = value;

                RaisePropertyChanged("RecommendVisibility");
            }
        }

        private string _RecommendCode;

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

        private string _RecommendUser;

        public string RecommendUser
        {
            get { return _RecommendUser; }
            set
            {

                if (_RecommendUser == value)
                {
                    return;
                }

                _RecommendUser = value;

                RaisePropertyChanged("RecommendUser");
            }
        }

        private string _RecommendPhone;

        public string RecommendPhone
        {
            get { return _RecommendPhone; }
            set
            {

                if (_RecommendPhone == value)
                {
                    return;
                }

                _RecommendPhone = value;

                RaisePropertyChanged("RecommendPhone");
            }
        }

        private string _RecommendQQ;

        public string RecommendQQ
        {
            get { return _RecommendQQ; }
            set
            {

                if (_RecommendQQ == value)
                {
                    return;
                }

                _RecommendQQ = value;

                RaisePropertyChanged("RecommendQQ");
            }
        }

        private ImageSource _RecommendDisImage;

        public ImageSource RecommendDisImage
        {
            get { return _RecommendDisImage; }
            set
            {

                if (_RecommendDisImage == value)
                {
                    return;
                }

                _RecommendDisImage = value;

                RaisePropertyChanged("RecommendDisImage");
            }
        }


        /// <summary>
        /// 展示推荐信息
        /// </summary>
        /// <param name="model"></param>
        public void ShowRecommend(CompanyBonunsMaster_Model model)
        {
            // The text fields are assigned on the calling thread. The QR image is built on the UI
            // dispatcher, because it is an ImageSource.
            RecommendVisibility = Visibility.Visible;
            RecommendCode = model.share_code;
            RecommendUser = model.NikeName;
            RecommendPhone = model.mobile;
            RecommendQQ = model.QQ;
            // The QR code is rebuilt only for a non-blank wx_qrcode. Otherwise the image from an
            // earlier recommendation stays in place.
            if (!string.IsNullOrWhiteSpace(model.wx_qrcode))
            {
                CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                {
                    RecommendDisImage = CommonBase.CreateDimensionalCode(model.wx_qrcode);
                }));
            }
        }

        /// <summary>
        /// While true, the size setters record each new size as the last size. SetDeskSize turns it
        /// off during the full-screen change.
        /// </summary>
        private bool _IsSetLast = true;

        public bool IsSetLast
        {
            get { return _IsSetLast; }
            set { _IsSetLast = value; }
        }


        /// <summary>
        /// Both values stay 0 until a size is assigned through the setters, because the initial
        /// 1600 by 900 does not pass through them.
        /// </summary>
        public double LastMainWidth { get; set; }
        public double LastMainHeight { get; set; }

        /// <summary>
        /// 设置上一次页面大小
        /// </summary>
        private void SetLastSize()
        {
            // Restores the recorded size. Because IsSetLast is true here, the restored values are
            // recorded again as the last size.
            MainWindowWidth = LastMainWidth;
            MainWindowHeight = LastMainHeight;
        }

        /// <summary>
        /// 设置全屏大小
        /// </summary>
        private void SetDeskSize()
        {
            // IsSetLast is cleared around the assignment so the full-screen size, for example 1920
            // by 1080, is not stored as the size to return to. It uses the full primary screen
            // bounds, taskbar included.
            IsSetLast = false;
            MainWindowWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            MainWindowHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            IsSetLast = true;
        }

        public void SetWindowSize(string obj)
        {
            // "0" restores the last remembered size and "1" fills the primary screen. Any other
            // value changes nothing.
            if (obj == "0")
            {
                SetLastSize();
            }
            else if (obj == "1")
            {
                SetDeskSize();
            }
        }

        #region 消息中心
        /// <summary>
        /// Message centre helper created with the view model. It only connects once InitMsgCenter
        /// runs.
        /// </summary>
        ZalvaVel.Common.Views.Utils.MessageCenterUtils msgUtils = new ZalvaVel.Common.Views.Utils.MessageCenterUtils();
        public void InitMsgCenter()
        {
            // Non-XP systems connect to push messaging here. XP systems return and rely on the
            // timer polling in CheckImMsg instead.
            if (CommonGlobal.Instance.IsXpSys) { return; }
            var sig = BaseWcfDataLoader.Instance.TimCreateUserSig(new TIMSdkUser_Parameter() { identifier = CommonGlobal.Instance.TimUserId });
            int sdkid = CommonGlobal.Instance.SdkAppId;
            string timid = CommonGlobal.Instance.TimUserId;
            msgUtils.ImInit(sdkid, timid, sig);
            // The receive callback is attached after ImInit. Each batch then goes through RcvMsg
            // and on to ProMsg.
            msgUtils.RcvAction = RcvMsg;
        }

        /// <summary>
        /// 收取到信息
        /// </summary>
        /// <param name="objs"></param>
        private void RcvMsg(List<RcvMsgModel> objs)
        {
            // A null or empty batch does nothing, and null entries inside a batch are skipped.
            if (objs != null && objs.Count > 0)
            {
                foreach (var it in objs)
                {
                    if (it == null) { continue; }
                    ProMsg(it);
                }
            }
        }

        /// <summary>
        /// 处理消息
        /// </summary>
        /// <param name="item"></param>
        private void ProMsg(RcvMsgModel item)
        {
            // Messages are routed by the sender account. System senders light up the system icon
            // and tray icon before their elements are shown. Lookup, unread-count and repair
            // messages are processed without flashing.
            switch (item.message_sender)
            {
                case "iepc_appraise":
                    SysMsgResetEvent.Set();
                    IconResetEvent.Set();
                    MessageElemArray(item.message_elem_array, (int)MessageType.AppraiseMessage, "", "", item.message_server_time);
                    break;
                case "iepc_profit":
                    SysMsgResetEvent.Set();
                    IconResetEvent.Set();
                    MessageElemArray(item.message_elem_array, (int)MessageType.ProfitMessage, "", "", item.message_server_time);
                    break;
                case "iepc_upgrade":
                    SysMsgResetEvent.Set();
                    IconResetEvent.Set();
                    MessageElemArray(item.message_elem_array, (int)MessageType.UpgradeMessage, "", "", item.message_server_time);
                    break;
                case "iepc_notice":
                    SysMsgResetEvent.Set();
                    IconResetEvent.Set();
                    MessageElemArray(item.message_elem_array, (int)MessageType.NotifyMessage, "", "", item.message_server_time);
                    break;
                // Lookup messages open the inquiry or quote page directly through MessageElemArray
                // instead of showing a balloon.
                case "iepc_lookup":
                    MessageElemArray(item.message_elem_array, (int)MessageType.QuoteLookMessage, "", "", item.message_server_time);
                    break;
                case "iepc_order_unread_amount":
                    // Unread-count updates pass a time of 0, because they only refresh counters.
                    MessageElemArray(item.message_elem_array, (int)MessageType.TransMessageOrderUnReadAmount, "", "", 0);
                    break;
                case "iepc_system_msg":
                    SysMsgResetEvent.Set();
                    IconResetEvent.Set();
                    MessageElemArray(item.message_elem_array, (int)MessageType.PopMessage, "", "", item.message_server_time);
                    break;
                case "iepc_repair":
                    MessageElemArray(item.message_elem_array, (int)MessageType.RepairOrderMessage, "", "", item.message_server_time);
                    break;
                // Enquiry and quote senders are consumed here and produce nothing.
                case "iepc_enquiry":
                    //询价：iepc_enquiry
                    break;
                case "iepc_quote":
                    //报价：iepc_quote
                    break;
                default:
                    // Any other sender is treated as a chat partner. Messages marked as sent by
                    // this user are dropped. The chat and icon flash only while the chat view is
                    // closed, but the elements are processed either way.
                    if (!item.message_is_from_self)
                    {
                        if (!IsChartOpen)
                        {
                            IconResetEvent.Set();
                            ChartMsgResetEvent.Set();
                        }
                        MessageElemArray(item.message_elem_array, (int)MessageType.ChatMessage, item.message_sender_profile?.user_profile_identifier, item.message_sender_profile?.user_profile_nick_name, item.message_server_time);
                    }
                    break;
            }
        }

        public void OpenInquiry(string partNo = "")
        {
            // A part number adds a status filter. For example, partNo "ABC" ends the URL with
            // "&q=ABC&status=inquired", and an empty partNo ends it with "&q=" and no status.
            string flag = string.IsNullOrWhiteSpace(partNo) ? "" : "&status=inquired";
            string str = CommonGlobal.Instance.EnquiryWebUrl + "/iepc/myInquiry/index.html?t=" + CommonGlobal.Instance.LsToken + "&tid=" + CommonGlobal.Instance.TimUserId + "&q=" + partNo + flag;
            OpenInquiryEvent.Instance.Publish(str);
        }

        public void OpenQuoted(string partNo = "")
        {
            // Same URL shape as OpenInquiry on the quote page. A non-empty part number adds
            // "&status=all".
            string flag = string.IsNullOrWhiteSpace(partNo) ? "" : "&status=all";
            string str = CommonGlobal.Instance.EnquiryWebUrl + "/iepc/myQuote/index.html?t=" + CommonGlobal.Instance.LsToken + "&tid=" + CommonGlobal.Instance.TimUserId + "&q=" + partNo + flag;
            OpenQuotedEvent.Instance.Publish(str);
        }

        public void OpenPartPublish()
        {
            // Builds the parts-publish page URL from the enquiry site, LsToken and TimUserId, then
            // asks the tab host to open it.
            string str = CommonGlobal.Instance.EnquiryWebUrl + "/iepc/partsPublish/index.html?t=" + CommonGlobal.Instance.LsToken + "&tid=" + CommonGlobal.Instance.TimUserId;
            OpenPublishTabEvent.Instance.Publish(str);
        }

        public void OpenSysMsg()
        {
            string str = CommonGlobal.Instance.EnquiryWebUrl + "/iepc/myMessage/index.html?t=" + CommonGlobal.Instance.LsToken + "&tid=" + CommonGlobal.Instance.TimUserId;
            // Opening the system messages stops the system-message flash loop. The label is forced
            // visible at once, since the loop may have left it hidden.
            OpenSysMsgEvent.Instance.Publish(str);
            IsSysMsgStartFlash = false;
            SysMsgVisibility = Visibility.Visible;
        }

        public void OpenRepairInfo(string img)
        {
            // Only forwards the value through OpenRepairInfoEvent.
            OpenRepairInfoEvent.Instance.Publish(img);
        }

        /// <summary>
        /// 信息系统直接展示聊天功能
        /// </summary>
        public void LoadBrowser()
        {
            // XP systems without CEF support skip the embedded browser entirely. OpenChart then
            // does nothing, because bs stays null.
            if ((CommonGlobal.Instance.IsXpSys) && (!CommonGlobal.Instance.IsXpUseCEF))
            {
                return;
            }
            try
            {
                //CEF404
                if (CommonGlobal.Instance.IsNotExistsCef)
                {
                    return;
                }
                // The grid's existing children are removed before the browser element is added, so
                // the browser is the grid's only content.
                MainWindow.gridMain.Children.Clear();
                string url = CommonGlobal.Instance.EnquiryWebUrl + "/iepc/index/callJS.html";
                // CloseWindow is handed to the browser so that closing the chat marks IsChartOpen
                // false again.
                bs = Browser.BrowserUtils.Instance.GetZalvaVelBrowser(url, CloseWindow);
                MainWindow.gridMain.Children.Add(bs);
            }
            catch { }
        }

        /// <summary>
        /// The embedded browser element. OpenChart uses its presence as the signal that chat can be
        /// opened.
        /// </summary>
        UIElement bs;

        public void OpenChart(string code = "")
        {
            if (bs != null)
            {
                //CEF404
                if (CommonGlobal.Instance.IsNotExistsCef)
                {
                    return;
                }
                try
                {
                    // Builds a JavaScript call such as
                    // openIm('<tid>',1920,1080,'<code>','<token>','EPC','<company>'). The width
                    // and height come from the primary screen, and the code is the chat partner,
                    // empty when none is given.
                    var script = string.Format("openIm('{0}',{1},{2},'{3}','{4}','EPC','{5}')",
                        CommonGlobal.Instance.TimUserId,
                        System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width,
                        System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height,
                        code,
                        CommonGlobal.Instance.LsToken,
                        CommonGlobal.Instance.CompnayId);
                    // IsChartOpen is set only when the script runs successfully. A failed
                    // evaluation leaves chat closed, so new chat messages keep flashing and
                    // popping balloons.
                    if (!Browser.BrowserUtils.Instance.EvaluateScript(script)) { return; }
                    IsChartOpen = true;
                    ChartVisibility = Visibility.Visible;
                    // Clearing the flag stops the CharMsgFlash loop after its current cycle, which
                    // ends with ChartVisibility set to Visible.
                    IsMsgStartFlash = false;
                    WindowUtils.Active("汽配码头");
                }
                catch (Exception ex)
                {
                    Logger.Error("OpenChart", ex);
                }
            }
        }

        private void CloseWindow()
        {
            // Called by the browser when the chat closes. Later chat messages then show balloons
            // and flash again.
            IsChartOpen = false;
        }

        public void SetMaxStyle()
        {
            // The window is set to Normal first so that the explicit size and position below take
            // effect. It then fills the work area, which excludes the taskbar, for example 1920 by
            // 1040.
            MainWindow.WindowState = WindowState.Normal;
            double widthMax = SystemParameters.WorkArea.Width;
            double heightMax = SystemParameters.WorkArea.Height;
            // CommonBase.WindowWidth and WindowHeight get the same work-area values as the window
            // itself.
            CommonBase.WindowWidth = MainWindow.Width = widthMax;
            CommonBase.WindowHeight = MainWindow.Height = heightMax;
            MainWindow.Top = 0;
            MainWindow.Left = 0;
            MainWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            MainWindow.Activate();

        }
        #endregion
        /// <summary>
        /// Assigned by the view. AddToBalloon reads its DataContext on the UI thread as a
        /// BottomMessageViewModel.
        /// </summary>
        public BottomMessageUC BottomMsgUC { get; set; }

        public void CloseNotice(string str)
        {
            // Passed to the balloon controls as their close action. It always closes the tray
            // balloon, and the GoToSysMsg value also opens system messages and restores the
            // window.
            NotiTaskbar.CloseBalloon();
            if (str == CommonBase.GoToSysMsg)
            {
                OpenSysMsg();
                SetMaxStyle();
            }
        }

        /// <summary>
        /// Set by AddToBalloon after the first StoryStart call, so later bottom messages skip
        /// StoryStart while it stays true.
        /// </summary>
        public bool IsStartStory { get; set; }

        /// <summary>
        /// 系统通知关闭时
        /// </summary>
        /// <param name="bagLoginKey"></param>
        private void SysInfoClose(string bagLoginKey)
        {
            // Runs as the close callback of the login-request notice and receives the key given to
            // SysInfoWindow.Open. A blank key makes no service call.
            if (!string.IsNullOrWhiteSpace(bagLoginKey))
            {
                //将用户确认登录的状态修改为否-
                BaseWcfDataLoader.Instance.ConfirmBagLogin(false, bagLoginKey);
            }
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="v"></param>
        private void ConfirmLoginStatus(bool v)
        {
            // Callback given to LoginRequestNoticeViewModel. True shows a logout notice whose
            // action restarts the software, and false just closes the notice window. Both run on
            // the UI dispatcher.
            if (v)
            {
                CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                {
                    var uc = new SystemLoginOutNoticeUC();
                    uc.DataContext = new SystemLoginOutNoticeViewModel(() =>
                    {
                        CommonBase.RestartSoftSys();
                    });
                    // The empty close callback and null key mean that closing this logout notice
                    // does not call ConfirmBagLogin.
                    SysInfoWindow.Instance.Open(uc, "系统下线通知", (s) =>
                    {

                    }, null);
                }));
            }
            else
            {
                CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                {
                    SysInfoWindow.Instance.Close();
                }));
            }
        }

        /// <summary>
        /// 给底部消息中心增加消息
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        private void AddToBalloon(int type, string title, string content, long msgtime
            , Action<PopMessageModel> callback = null)
        {
            //**处理登录请求
            if (type == (int)MessageType.TypeBagLoginRequest)
            {
                // Login-request messages never reach the bottom message centre. They either open a
                // notice or are dropped after logging.
                try
                {
                    try
                    {
                        // The raw content is logged at error level, and a failure while logging is
                        // ignored so the request is still handled.
                        Logger.Error("收到抢登录消息:" + content);
                    }
                    catch { }
                    // The content is unwrapped in three JSON layers: a TIM message, then its
                    // msg_content as a system message, then its MessageContent as the
                    // login-destination payload. Only the BagLogin type continues.
                    var timmsg = Newtonsoft.Json.JsonConvert.DeserializeObject<TIMMessage_Model>(content);
                    if (timmsg != null)
                    {
                        var desmsg = Newtonsoft.Json.JsonConvert.DeserializeObject<SystemMessageModel>(timmsg.msg_content);
                        if (desmsg != null)
                        {
                            if (desmsg.MessageType == SystemMessageTypeEnum.BagLogin)
                            {
                                var bagLoginMd = Newtonsoft.Json.JsonConvert.DeserializeObject<BagloginDestinationMessage>(desmsg.MessageContent);
                                if (bagLoginMd != null)
                                {
                                    // A request carrying the key already held in
                                    // CommonGlobal.BagLoginKey is ignored, and no notice is shown
                                    // for it.
                                    if (CommonGlobal.Instance.BagLoginKey == bagLoginMd.BagLoginKey)
                                    {
                                        return;
                                    }
                                    CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                                    {
                                        var uc = new LoginRequestNoticeUC();
                                        uc.DataContext = new LoginRequestNoticeViewModel(bagLoginMd, ConfirmLoginStatus);
                                        // The notice gets ConfirmLoginStatus for the user's answer
                                        // and SysInfoClose plus the key for closing, so closing
                                        // without answering calls ConfirmBagLogin(false, key).
                                        SysInfoWindow.Instance.Open(uc, "登录请求通知", SysInfoClose, bagLoginMd.BagLoginKey);
                                    }));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any JSON or UI failure in the login path is logged, and the message is
                    // dropped.
                    Logger.Error("AddToBalloon1", ex);
                }
            }
            else
            {
                try
                {
                    // The view model is read on the UI thread, but the message is built and added
                    // on the calling thread.
                    BottomMessageViewModel vm = null;
                    CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                    {
                        vm = BottomMsgUC.DataContext as BottomMessageViewModel;
                    }));
                    if (vm != null)
                    {
                        var item = vm.NewMessageModel(title, content, msgtime, type);
                        vm.AddNewMessage(item, callback);
                    }
                    // The bottom flash thread is signalled for every non-login message, even when
                    // the view model could not be read.
                    MsgBottomeResetEvent.Set();
                    // StoryStart runs on the UI dispatcher only for the first message. After that,
                    // IsStartStory keeps later messages from starting it again.
                    if (!IsStartStory)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            vm.StoryStart();
                        }));
                        IsStartStory = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in this path is logged, and the message is dropped.
                    Logger.Error("AddToBalloon2", ex);
                }
            }
        }

        //取消windows托盘方式
        private void AddToCustomBalloon(int type, string title, string content, long msgtime
            , Action<PopMessageModel> callback = null)
        {
            // Appends to the balloon already on screen instead of opening a second one. If the
            // balloon's child is not a PopMessageUC, nothing is added.
            var uc = NotiTaskbar.CustomBalloon.Child as PopMessageUC;
            if (uc == null) { return; }
            var vm = uc.DataContext as PopMessageViewModel;
            if (vm != null)
            {
                var item = vm.NewMessageModel(title, content, msgtime, type);
                vm.AddNewMessage(item);
            }
        }

        /// <summary>
        /// 托盘通知
        /// </summary>
        /// <param name="type"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        public void ShowBalloon(int type, string title, string content, long msgtime
            , Action<PopMessageModel> callback = null)
        {
            try
            {
                // Every message type first goes to the bottom message centre, or to the
                // login-request path, before any popup is considered.
                AddToBalloon(type, title, content, msgtime, callback);
                // Enquiry and quote messages also pop up when their configured duration is above
                // 0. The value is in seconds, so a duration of 8 keeps the popup for 8000 ms, and
                // 0 disables it.
                if (CommonGlobal.Instance.EnqueryMessageShowDuration > 0 && type == (int)MessageType.EnquiryMessage)
                {
                    ShowPopCustomBalloon(type, title, content, msgtime, CommonGlobal.Instance.EnqueryMessageShowDuration, callback);
                }
                if (CommonGlobal.Instance.QuoteMessageShowDuration > 0 && type == (int)MessageType.QuoteMessage)
                {
                    ShowPopCustomBalloon(type, title, content, msgtime, CommonGlobal.Instance.QuoteMessageShowDuration, callback);
                }

                // Repair-order messages additionally show the repair balloon built from the same
                // content.
                if (type == (int)MessageType.RepairOrderMessage)
                {
                    ShowRepairCustomBalloon(content);
                }
            }
            catch (Exception ex)
            {
                // Failures from any branch are logged and do not reach the message processing
                // above.
                Logger.Error("ShowBalloon", ex);
            }
        }

        /// <summary>
        /// 展示维修报表信息
        /// </summary>
        /// <param name="content"></param>
        private void ShowRepairCustomBalloon(string content)
        {
            try
            {
                // The content must deserialize as a repair message. A null result shows nothing.
                var model = JsonHelper.ConvertTo<TIM_RepairMessage_Model>(content);
                if (model != null)
                {
                    // On XP the balloon is created on the UI dispatcher. Otherwise it is created
                    // on the calling thread, and it always stays up for 10 seconds.
                    if (CommonGlobal.Instance.IsXpSys)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            NotiTaskbar.ShowCustomBalloon(new RepairInfoUserControl(model, CloseNotice, OpenRepairTab), PopupAnimation.Fade, 10 * 1000);
                        }));
                    }
                    else
                    {
                        NotiTaskbar.ShowCustomBalloon(new RepairInfoUserControl(model, CloseNotice, OpenRepairTab), PopupAnimation.Fade, 10 * 1000);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ShowRepairCustomBalloon", ex);
            }
        }

        /// <summary>
        /// 选项卡区域新建维修报表消息
        /// </summary>
        private void OpenRepairTab(TIM_RepairMessage_Model model)
        {
            try
            {
                // The modal window opens only if the rule list contains an entry with id "1" and
                // non-blank content. Otherwise the click does nothing.
                var list = BaseWcfDataLoader.Instance.QueryRepairRuleInfo();
                if (list?.Count > 0)
                {
                    var item = list.FirstOrDefault(P => P.id == "1");
                    if (item != null && !string.IsNullOrWhiteSpace(item.content))
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            // The window gets that rule text together with the report id and
                            // business number from the clicked repair message.
                            var win = new Common.Views.Views.ConsumeCarBeanInfoWindow(item.content, model.report_id, model.business_no);
                            win.ShowInTaskbar = false;
                            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            win.Owner = Application.Current.MainWindow;
                            win.ShowDialog();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("OpenRepairTab", ex);
            }
        }

        /// <summary>
        /// 右侧弹出通知
        /// </summary>
        /// <param name="type"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="timeout"></param>
        private void ShowPopCustomBalloon(int type, string title, string content, long msgtime, int timeout
            , Action<PopMessageModel> callback = null)
        {
            try
            {
                //无堆叠线
                bool b_exists = false;
                // Whether a custom balloon is already showing is read on the UI dispatcher before
                // the decision, because the tray icon is a UI object.
                CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                {
                    b_exists = NotiTaskbar.CustomBalloon != null;
                }));
                // With a balloon on screen, the new message is appended to it instead of stacking
                // a second popup. The callback is not passed on in this path.
                if (b_exists)
                {
                    try
                    {
                        if (CommonGlobal.Instance.IsXpSys)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                            {
                                AddToCustomBalloon(type, title, content, msgtime, null);
                            }));
                        }
                        else
                        {
                            AddToCustomBalloon(type, title, content, msgtime, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("ShowPopCustomBalloon", ex);
                    }
                }
                else
                {
                    // Without a balloon, a new PopMessageUC is shown for timeout seconds. For
                    // example, 5 becomes 5000 ms. It gets CloseNotice and the click callback.
                    if (CommonGlobal.Instance.IsXpSys)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            NotiTaskbar.ShowCustomBalloon(new PopMessageUC(type, title, content, msgtime, CloseNotice, callback), PopupAnimation.Fade, 1000 * timeout);
                        }));
                    }
                    else
                    {
                        NotiTaskbar.ShowCustomBalloon(new PopMessageUC(type, title, content, msgtime, CloseNotice, callback), PopupAnimation.Fade, 1000 * timeout);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ShowPopCustomBalloon", ex);
            }
        }

        /// <summary>
        /// 检查是否有可升级的新版本
        /// </summary>
        private bool CanUpdate()
        {
            // Used as the re-check callback of the update window. CheckVersion refreshes
            // UpdaterHelper for the current version, and either a forced or a merely newer version
            // counts as updatable.
            UpdaterHelper.CheckVersion(ZalvaVelBase.GetAppCurrentVersion());
            if (UpdaterHelper.IsForce)
            {
                return true;
            }
            if (UpdaterHelper.HasNew)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 强制升级时，展示升级新版本通知。
        /// </summary>
        /// <param name="title"></param>
        /// <param name="msg"></param>
        public void OpenUpdateWindow(string title, string msg, string newVersion, string curVersion)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
            {
                // The update window is modal and centred on screen without an owner. It is given
                // UpdateVersion to start the updater and CanUpdate to re-check.
                Window win = new UpdateWindow(title, msg, newVersion, curVersion, UpdateVersion, CanUpdate);
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();
            }));
        }

        /// <summary>
        /// 弹出提示框
        /// </summary>
        /// <param name="msg"></param>
        public void OpenSysWindowMsg(string title, string msg)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
            {
                // Shows the title and text in a modal window centred on and owned by the
                // application's main window.
                Window win = new SysMsgWindow(title, msg);
                win.ShowInTaskbar = false;
                win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                win.Owner = Application.Current.MainWindow;
                win.ShowDialog();
            }));
        }

        private void Callback(PopMessageModel model)
        {
            // Called when a balloon is clicked. It opens the page that matches the message type,
            // and enquiry and quote messages open the opposite lists.
            switch (model.MsgType)
            {
                case (int)MessageType.EnquiryMessage:
                    //打开报价
                    OpenQuoted(model.SpecialNo);
                    break;
                case (int)MessageType.QuoteMessage:
                    //打开询价
                    OpenInquiry(model.SpecialNo);
                    break;
                case (int)MessageType.AppraiseMessage:
                case (int)MessageType.ProfitMessage:
                case (int)MessageType.NotifyMessage:
                    OpenSysMsg();
                    break;
                case (int)MessageType.ChatMessage:
                    OpenChart(model.SpecialNo);
                    break;
                case (int)MessageType.UpgradeMessage:
                    // Upgrade balloons open the update window with empty version strings, showing
                    // only the message title and content.
                    OpenUpdateWindow(model.MessageTitle, model.MessageContent, "", "");
                    break;
                case (int)MessageType.PopMessage:
                    OpenSysWindowMsg(model.MessageTitle, model.MessageContent);
                    break;
                case (int)MessageType.RepairOrderMessage:
                    OpenSysMsg();
                    break;
            }
            // Runs for every message type, including types with no case above, so clicking any
            // balloon restores and activates the main window.
            SetMaxStyle();
        }

        //处理ELEM
        private void MessageElemArray(List<ElemModel> message_elem_array, int type
            , string clientId = "", string clientName = "", long msgtime = 0)
        {
            // A null or empty element list does nothing. XP systems without CEF drop every type
            // except login requests.
            if (message_elem_array != null && message_elem_array.Count > 0)
            {
                if ((CommonGlobal.Instance.IsXpSys) && (!CommonGlobal.Instance.IsXpUseCEF) && (type != (int)MessageType.TypeBagLoginRequest))
                {
                    return;
                }
                foreach (var item in message_elem_array)
                {
                    // Non-chat elements need a non-blank custom_elem_data. Chat elements pass even
                    // when empty, because they are shown from their text or placeholder.
                    if (!string.IsNullOrWhiteSpace(item.custom_elem_data) || (type == (int)MessageType.ChatMessage))
                    {
                        switch (type)
                        {
                            case (int)MessageType.EnquiryMessage:
                                ShowBalloon(type, item?.custom_elem_desc, item.custom_elem_data, msgtime, Callback);
                                PlayEnquiry();
                                break;
                            case (int)MessageType.QuoteMessage:
                                ShowBalloon(type, item?.custom_elem_desc, item.custom_elem_data, msgtime, Callback);
                                PlayQuote();
                                break;
                            case (int)MessageType.AppraiseMessage:
                                ShowBalloon(type, item?.custom_elem_desc, item.custom_elem_data, msgtime, Callback);
                                break;
                            case (int)MessageType.ProfitMessage:
                                ShowBalloon(type, item?.custom_elem_desc, item.custom_elem_data, msgtime, Callback);
                                break;
                            case (int)MessageType.NotifyMessage:
                                ShowBalloon(type, item?.custom_elem_desc, item.custom_elem_data, msgtime, Callback);
                                break;
                            case (int)MessageType.UpgradeMessage:
                                ShowBalloon(type, item?.custom_elem_desc, item.custom_elem_data, msgtime, Callback);
                                break;
                            case (int)MessageType.QuoteLookMessage:
                                // The data is parsed as a lookup payload. Unparseable data, or a
                                // message_type other than the two listed codes, does nothing.
                                var spitem = JsonHelper.ConvertTo<SpecialMessageModel>(item.custom_elem_data);
                                if (spitem == null) { break; }
                                string partNo = spitem.part_no;
                                switch (spitem.message_type)
                                {
                                    case "XIC005001"://与询价相同的配件
                                        OpenQuoted(partNo);
                                        break;
                                    case "XIC005002"://报价相同的配件
                                        OpenInquiry(partNo);
                                        break;
                                }
                                break;
                            case (int)MessageType.TransMessageOrderUnReadAmount:
                                var trans = JsonHelper.ConvertTo<TransMessageOrderUnRead_Model>(item.custom_elem_data);
                                if (trans == null) { break; }
                                // The raw counts are stored in CommonGlobal first, and only the
                                // view-model copies are capped. For example, 150 unread enquiries
                                // display as 99 while CommonGlobal keeps 150.
                                InquiryUnReadAmount = CommonGlobal.Instance.InquiryUnReadAmount = trans.EnquiryUnRead_Amount;
                                QuotedUnReadAmount = CommonGlobal.Instance.QuotedUnReadAmount = trans.QuoteUnRead_Amount;
                                // The system-message count is kept only in the view model and is
                                // capped at 99 the same way.
                                SysMsgUnReadAmount = trans.MessageRead_Amount;
                                InquiryUnReadAmount = InquiryUnReadAmount > 99 ? 99 : InquiryUnReadAmount;
                                QuotedUnReadAmount = QuotedUnReadAmount > 99 ? 99 : QuotedUnReadAmount;
                                SysMsgUnReadAmount = SysMsgUnReadAmount > 99 ? 99 : SysMsgUnReadAmount;
                                break;
                            case (int)MessageType.ChatMessage:
                                var ext = item.custom_elem_ext;
                                var showStr = string.Empty;
                                // A shake is recognised only by an exact match of the whole
                                // extension string, spacing included.
                                if (ext == "{\"custMsgType\":\"IEPC_CHAT_MSG\" ,\"custMsgTag\":\"iepc_tremble\"}")
                                {
                                    //抖动
                                    try
                                    {
                                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                                        {
                                            // The window is restored and activated when it is
                                            // minimized or the chat view is closed.
                                            if ((MainWindow.WindowState == WindowState.Minimized) || (!IsChartOpen))
                                            {
                                                SetMaxStyle();
                                            }
                                        }));
                                    }
                                    catch { }
                                    showStr = "[抖一抖]";
                                    // With chat closed, the chat is opened first, and this thread
                                    // sleeps 1 second before shaking so the chat can appear. With
                                    // chat open, the window is only activated.
                                    if (!IsChartOpen)
                                    {
                                        OpenChart();
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                    else
                                    {
                                        WindowUtils.Active("汽配码头");
                                    }
                                    ShakeWindow();
                                }
                                else if (ext == "iepc_chat_stockshare")
                                {
                                    showStr = item.custom_elem_desc;
                                }
                                else
                                {
                                    // Elements with elem_type 1, which CheckImMsg sets for images,
                                    // show the image placeholder instead of their text.
                                    if (item.elem_type == 1)
                                    {
                                        showStr = ChartImgStr;
                                    }
                                    else
                                    {
                                        showStr = item.text_elem_content;
                                    }
                                }
                                // The balloon content is a serialized message with the sender id
                                // in part_no and "nickname:text" as msg_content. For example,
                                // sender nickname "Li" sending "hi" gives "Li:hi".
                                var timmodel = new TIMMessage_Model()
                                {
                                    part_no = clientId,
                                    client = clientName,
                                    msg_content = clientName + ":" + showStr,
                                    speical_status = "新消息"
                                };
                                // The chat balloon appears only while chat is closed, but the
                                // new-message sound plays whenever its voice setting is on.
                                if (!IsChartOpen)
                                {
                                    ShowBalloon(type, ChartStr, JsonHelper.JsonSerializer(timmodel), msgtime, Callback);
                                }
                                PlayNewMsg();
                                break;
                            case (int)MessageType.PopMessage:
                                ShowBalloon(type, item?.custom_elem_desc, item.custom_elem_data, msgtime, Callback);
                                break;
                            case (int)MessageType.RepairOrderMessage:
                                ShowBalloon(type, item?.custom_elem_desc, item.custom_elem_data, msgtime, Callback);
                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 是否开启闪烁
        /// </summary>
        public bool IsStartFlash { get; set; }

        /// <summary>
        /// 是否开启闪烁
        /// </summary>
        public bool IsFlashing { get; set; }

        /// <summary>
        /// 是否开启闪烁
        /// </summary>
        public bool IsMsgStartFlash { get; set; }

        /// <summary>
        /// 是否开启闪烁
        /// </summary>
        public bool IsMsgFlashing { get; set; }

        /// <summary>
        /// 是否开启闪烁
        /// </summary>
        public bool IsSysMsgStartFlash { get; set; }

        /// <summary>
        /// 是否开启闪烁
        /// </summary>
        public bool IsSysMsgFlashing { get; set; }

        /// <summary>
        /// 底部消息是否开启闪烁
        /// </summary>
        public bool IsBottomeMsgFlashing { get; set; }

        /// <summary>
        /// 是否开启闪烁
        /// </summary>
        public bool IsBottomeMsgStartFlash { get; set; }

        /// <summary>
        /// 开启图标闪烁
        /// </summary>
        private void IconFlash()
        {
            // Returns if a flash loop is already running. Otherwise the taskbar button flashes 5
            // times at 500 ms, and the tray icon blinks until StopIconFlash clears IsStartFlash.
            if (IsFlashing)
            {
                return;
            }
            IsStartFlash = true;
            CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
            {
                WindowExtensions.FlashWindow(MainWindow, 5, 500);
            }));
            Task.Factory.StartNew(() =>
            {
                try
                {
                    IsFlashing = true;
                    // Each cycle hides the tray icon for 300 ms and then restores LogoIco for 300
                    // ms. The flag is checked only after the restore, so the icon always ends
                    // visible.
                    while (IsStartFlash)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            MainWindow.notifyIcon.IconSource = null;
                        }));
                        System.Threading.Thread.Sleep(300);
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            MainWindow.notifyIcon.IconSource = (ImageSource)MainWindow.FindResource("LogoIco");
                        }));
                        System.Threading.Thread.Sleep(300);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("IconFlash", ex);
                }
                finally
                {
                    // Cleared on exit, including after an exception, so a later signal can start a
                    // new loop.
                    IsFlashing = false;
                }
            });
        }

        /// <summary>
        /// 开启图标闪烁
        /// </summary>
        private void CharMsgFlash()
        {
            // Returns if the chat flash is already running. The loop runs until OpenChart clears
            // IsMsgStartFlash.
            if (IsMsgFlashing)
            {
                return;
            }
            lock (new object())
            {
                IsMsgStartFlash = true;
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        IsMsgFlashing = true;
                        // The loop toggles ChartVisibility every 300 ms from a pool thread. It
                        // checks the flag after setting Visible, so the chat label always ends
                        // visible.
                        while (IsMsgStartFlash)
                        {
                            ChartVisibility = Visibility.Collapsed;
                            System.Threading.Thread.Sleep(300);
                            ChartVisibility = Visibility.Visible;
                            System.Threading.Thread.Sleep(300);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("CharMsgFlash", ex);
                    }
                    finally
                    {
                        IsMsgFlashing = false;
                    }
                });
            }
        }
        /// <summary>
        /// 开启图标闪烁
        /// </summary>
        private void SysMsgFlash()
        {
            // Returns if the system-message flash is already running. The loop runs until
            // OpenSysMsg clears IsSysMsgStartFlash.
            if (IsSysMsgFlashing)
            {
                return;
            }
            lock (new object())
            {
                IsSysMsgStartFlash = true;
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        IsSysMsgFlashing = true;
                        // Each phase lasts 1000 ms, a 2-second cycle. The label ends visible,
                        // because the flag is checked after the Visible step.
                        while (IsSysMsgStartFlash)
                        {
                            SysMsgVisibility = Visibility.Collapsed;
                            System.Threading.Thread.Sleep(1000);
                            SysMsgVisibility = Visibility.Visible;
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("SysMsgFlash", ex);
                    }
                    finally
                    {
                        IsSysMsgFlashing = false;
                    }
                });
            }
        }

        /// <summary>
        /// 停止图标闪烁
        /// </summary>
        public void StopIconFlash()
        {
            // Only clears the flag. The running loop exits after finishing its current cycle, with
            // the icon restored.
            IsStartFlash = false;
        }

        /// <summary>
        /// 开启底部消息中心通知
        /// </summary>
        public void BottomMsgFlash()
        {
            // Returns if the bottom flash is already running. Each cycle hides the bottom message
            // bar for 300 ms and shows it for 2000 ms while IsBottomeMsgStartFlash stays true.
            if (IsBottomeMsgFlashing)
            {
                return;
            }
            lock (new object())
            {
                IsBottomeMsgStartFlash = true;
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        IsBottomeMsgFlashing = true;
                        while (IsBottomeMsgStartFlash)
                        {
                            BottomMsgVisible = Visibility.Collapsed;
                            System.Threading.Thread.Sleep(300);
                            BottomMsgVisible = Visibility.Visible;
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("BottomMsgFlash", ex);
                    }
                    finally
                    {
                        IsBottomeMsgFlashing = false;
                    }
                });
            }
        }

        private int _InquiryUnReadAmount = 0;
        /// <summary>
        /// 询价未读数量
        /// </summary>
        public int InquiryUnReadAmount
        {
            // Updated from MessageElemArray and capped there at 99. The equality guard skips
            // unchanged counts.
            get { return _InquiryUnReadAmount; }
            set
            {
                if (_InquiryUnReadAmount == value)
                {
                    return;
                }
                _InquiryUnReadAmount = value;
                RaisePropertyChanged("InquiryUnReadAmount");
            }
        }

        private int _QuotedUnReadAmount = 0;
        /// <summary>
        /// 已报价未读数量
        /// </summary>
        public int QuotedUnReadAmount
        {
            get { return _QuotedUnReadAmount; }
            set
            {
                if (_QuotedUnReadAmount == value)
                {
                    return;
                }
                _QuotedUnReadAmount = value;
                RaisePropertyChanged("QuotedUnReadAmount");
            }
        }

        private int _SysMsgUnReadAmount = 0;
        /// <summary>
        /// 系统消息未读数量
        /// </summary>
        public int SysMsgUnReadAmount
        {
            get { return _SysMsgUnReadAmount; }
            set
            {
                if (_SysMsgUnReadAmount == value)
                {
                    return;
                }
                _SysMsgUnReadAmount = value;
                RaisePropertyChanged("SysMsgUnReadAmount");
            }
        }

        private int _ChartMsgUnReadAmount = 0;
        /// <summary>
        /// 聊天未读数量
        /// </summary>
        public int ChartMsgUnReadAmount
        {
            // Holds the chat unread count. The setter only notifies when the value actually
            // changes.
            get { return _ChartMsgUnReadAmount; }
            set
            {
                if (_ChartMsgUnReadAmount == value)
                {
                    return;
                }
                _ChartMsgUnReadAmount = value;
                RaisePropertyChanged("ChartMsgUnReadAmount");
            }
        }

        /// <summary>
        /// Starts visible. CharMsgFlash toggles it, and it is left visible when the loop ends.
        /// </summary>
        private Visibility _ChartVisibility = Visibility.Visible;

        public Visibility ChartVisibility
        {
            get { return _ChartVisibility; }
            set
            {

                if (_ChartVisibility == value)
                {
                    return;
                }

                _ChartVisibility = value;

                RaisePropertyChanged("ChartVisibility");
            }
        }

        /// <summary>
        /// Starts visible. SysMsgFlash toggles it, and OpenSysMsg forces it visible.
        /// </summary>
        private Visibility _SysMsgVisibility = Visibility.Visible;

        public Visibility SysMsgVisibility
        {
            get { return _SysMsgVisibility; }
            set
            {

                if (_SysMsgVisibility == value)
                {
                    return;
                }

                _SysMsgVisibility = value;

                RaisePropertyChanged("SysMsgVisibility");
            }
        }

        /// <summary>
        /// Used as the title of chat balloons and as the description of chat elements built by
        /// CheckImMsg.
        /// </summary>
        private string ChartStr = "聊天消息";
        /// <summary>
        /// Placeholder text shown in place of image messages, both when CheckImMsg builds the
        /// element and when MessageElemArray picks the chat text.
        /// </summary>
        private string ChartImgStr = "[图片]";
        /// <summary>
        /// The four listener threads are created in the constructor and aborted by
        /// MsgThreadDispose.
        /// </summary>
        private Thread tMsgBottome = null;
        private Thread tSysMsg = null;
        private Thread tChartMsg = null;
        private Thread tIconMsg = null;

        private Visibility _BottomMsgVisible = Visibility.Collapsed;

        /// <summary>
        /// Starts collapsed. BottomMsgFlash toggles it, and CloseMsg collapses it.
        /// </summary>
        public Visibility BottomMsgVisible
        {
            get { return _BottomMsgVisible; }
            set
            {

                if (_BottomMsgVisible == value)
                {
                    return;
                }

                _BottomMsgVisible = value;

                RaisePropertyChanged("BottomMsgVisible");
            }
        }

        /// <summary>
        /// 聊天窗口展示
        /// </summary>
        public bool IsChartOpen { get; set; }

        public void OpenChartWindow(string code)
        {
            // Target of the OpenChartEvent subscription. It forwards the chat partner code to
            // OpenChart.
            OpenChart(code);
        }

        /// <summary>
        /// Starts as "0.00" and keeps its last value when the profit query returns null.
        /// </summary>
        private string _SurplusBonus = "0.00";
        /// <summary>
        /// 本公司剩余佣金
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
        /// 获取本公司剩余佣金
        /// </summary>
        public void QueryCurrentCompanyProfitInfo()
        {
            // Runs on a pool thread. A blank surplus_bonus is replaced with "0.00", which raises
            // two notifications when the value was not already "0.00".
            Task.Factory.StartNew(() =>
            {
                var md = BaseWcfDataLoader.Instance.QueryCurrentCompanyProfitInfo();
                if (md != null)
                {
                    SurplusBonus = md.surplus_bonus;
                    if (string.IsNullOrWhiteSpace(SurplusBonus))
                    {
                        SurplusBonus = "0.00";
                    }
                }
            });
        }

        public void CloseCef()
        {
            try
            {
                // CEF is closed only when it exists, and any error while closing is ignored.
                if (!CommonGlobal.Instance.IsNotExistsCef)
                {
                    Browser.BrowserUtils.Instance.CloseCef();
                }
            }
            catch (Exception)
            {
            }
        }

        public void SetAdSize()
        {
            // Rescales only on a primary screen narrower than 1440 or shorter than 900. Larger
            // screens keep the current ad size.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 1440 || System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height < 900)
            {
                //横向比例 width/1600
                AdWidth = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) * 1600 / MainWindowWidth;
                // Ads scale by screen size over window size. For example, a 1366 by 768 screen
                // with a 1600 by 900 window gives AdWidth 1366 and AdHeight about 597.3.
                AdHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height * 700 / MainWindowHeight;

            }
        }

        /// <summary>
        /// 关闭底部消息中心
        /// </summary>
        /// <param name="str"></param>
        public void CloseMsg(string str)
        {
            // Target of CloseMsgEvent. It hides the bottom bar, and the GoToSysMsg value also
            // opens the system messages.
            BottomMsgVisible = Visibility.Collapsed;
            if (str == CommonBase.GoToSysMsg)
            {
                OpenSysMsg();
            }
        }

        /// <summary>
        /// 启动消息监听
        /// </summary>
        private void MessageFlashStart()
        {
            // Creates the four AutoResetEvents and their listener threads. It runs in the
            // constructor, so the events exist before ProMsg can set them.
            MessageBottomeFlashStart();
            SysMessageFlashStart();
            ChartMessageFlashStart();
            IconFlashStart();
        }

        public void MsgThreadDispose()
        {
            // Aborts all four listener threads. They are created as foreground threads, so they
            // keep the process alive until aborted here.
            BottomeMsgDispose();
            SysMsgDispose();
            ChartMsgDispose();
            IconMsgDispose();
        }

        private void MessageBottomeFlashStart()
        {
            // The event is created non-signalled, so the thread blocks until the first bottom
            // message arrives.
            MsgBottomeResetEvent = new AutoResetEvent(false);
            tMsgBottome = new Thread(new ThreadStart(AddNewBottomeMsg));
            tMsgBottome.Start();
        }
        public void AddNewBottomeMsg()
        {
            lock (new object())
            {
                while (true)
                {
                    // An AutoResetEvent releases one wait per Set. Several Sets before the thread
                    // wakes collapse into a single flash start, and BottomMsgFlash also ignores
                    // starts while a loop runs.
                    MsgBottomeResetEvent.WaitOne();
                    BottomMsgFlash();
                    Thread.Sleep(100);
                }
            }
        }
        public void BottomeMsgDispose()
        {
            if (tMsgBottome != null)
            {
                try
                {
                    // Abort raises ThreadAbortException in the waiting thread, and any error from
                    // the call is ignored.
                    tMsgBottome.Abort();
                }
                catch { }
            }
        }

        private void SysMessageFlashStart()
        {
            // Created non-signalled so the listener waits until ProMsg reports a system message.
            SysMsgResetEvent = new AutoResetEvent(false);
            tSysMsg = new Thread(new ThreadStart(AddNewSysMsg));
            tSysMsg.Start();
        }
        public void AddNewSysMsg()
        {
            lock (new object())
            {
                while (true)
                {
                    // Wakes once per signal, starts the system-message flash, and pauses 100 ms
                    // before waiting again.
                    SysMsgResetEvent.WaitOne();
                    SysMsgFlash();
                    Thread.Sleep(100);
                }
            }
        }
        public void SysMsgDispose()
        {
            if (tSysMsg != null)
            {
                try
                {
                    tSysMsg.Abort();
                }
                catch { }
            }
        }

        private void ChartMessageFlashStart()
        {
            // Created non-signalled so the listener waits until a chat message arrives while chat
            // is closed.
            ChartMsgResetEvent = new AutoResetEvent(false);
            tChartMsg = new Thread(new ThreadStart(AddNewChartMsg));
            tChartMsg.Start();
        }
        public void AddNewChartMsg()
        {
            lock (new object())
            {
                while (true)
                {
                    // Wakes once per signal, starts the chat flash, and pauses 100 ms before
                    // waiting again.
                    ChartMsgResetEvent.WaitOne();
                    CharMsgFlash();
                    Thread.Sleep(100);
                }
            }
        }
        public void ChartMsgDispose()
        {
            if (tChartMsg != null)
            {
                try
                {
                    tChartMsg.Abort();
                }
                catch { }
            }
        }

        private void IconFlashStart()
        {
            // Created non-signalled so the icon listener waits for the first system or chat
            // message.
            IconResetEvent = new AutoResetEvent(false);
            tIconMsg = new Thread(new ThreadStart(AddNewMsg));
            tIconMsg.Start();
        }
        public void AddNewMsg()
        {
            lock (new object())
            {
                while (true)
                {
                    // Wakes once per signal and starts IconFlash, which returns at once if the
                    // icon is already flashing.
                    IconResetEvent.WaitOne();
                    IconFlash();
                    Thread.Sleep(100);
                }
            }
        }
        public void IconMsgDispose()
        {
            if (tIconMsg != null)
            {
                try
                {
                    tIconMsg.Abort();
                }
                catch { }
            }
        }

        /// <summary>
        /// 读取提示信息
        /// </summary>
        public void LoadCommonParameter()
        {
            // Reads the popup durations and voice switches from the common parameters. An empty or
            // null list changes none of the global settings.
            var list = BaseWcfDataLoader.Instance.QueryCommonParameter();
            if (list != null && list.Count > 0)
            {
                var item = list.FirstOrDefault(P => P.parameter_type == "XIC013001");
                int v = 0;
                // A missing entry or unparseable content leaves v at 0, which disables the
                // matching popup in ShowBalloon. For example, content "6" gives a 6-second popup.
                int.TryParse(item?.content, out v);
                CommonGlobal.Instance.EnqueryMessageShowDuration = v;
                item = list.FirstOrDefault(P => P.parameter_type == "XIC013002");
                int.TryParse(item?.content, out v);
                CommonGlobal.Instance.QuoteMessageShowDuration = v;
                item = list.FirstOrDefault(P => P.parameter_type == "XIC013003");
                // Voice switches are on only for content exactly "1". A missing entry or any other
                // text turns them off.
                CommonGlobal.Instance.EnqueryVoiceOpen = (item?.content == "1");
                item = list.FirstOrDefault(P => P.parameter_type == "XIC013004");
                CommonGlobal.Instance.QuoteVoiceOpen = (item?.content == "1");
                item = list.FirstOrDefault(P => P.parameter_type == "XIC013005");
                CommonGlobal.Instance.NewMsgVoiceOpen = (item?.content == "1");
            }
        }

        /// <summary>
        /// EnquiryPlay serves both the enquiry and quote sounds, and MsgPlay serves the chat sound.
        /// Both must be assigned by the view before a sound plays.
        /// </summary>
        public MediaElement EnquiryPlay { get; set; }
        public MediaElement MsgPlay { get; set; }

        private void PlayEnquiry()
        {
            if (CommonGlobal.Instance.EnqueryVoiceOpen)
            {
                // The sound file path is built under the application base directory and played
                // only when the enquiry voice switch is on.
                PlayVoice(EnquiryPlay, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Voice/newEnquiry.mp3"));
            }
        }

        private void PlayQuote()
        {
            if (CommonGlobal.Instance.QuoteVoiceOpen)
            {
                // The quote sound uses the same media element as the enquiry sound.
                PlayVoice(EnquiryPlay, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Voice/newEnquiryBid.mp3"));
            }
        }

        private void PlayNewMsg()
        {
            if (CommonGlobal.Instance.NewMsgVoiceOpen)
            {
                // Played for chat messages only when the new-message voice switch is on.
                PlayVoice(MsgPlay, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Voice/IMSound.mp3"));
            }
        }

        private void PlayVoice(MediaElement media, string uri)
        {
            media.Source = new Uri(uri);
            // MediaElement accepts Play() calls only with LoadedBehavior set to Manual, so this is
            // set before Play is called.
            media.LoadedBehavior = MediaState.Manual;
            media.Play();
        }

        /// <summary>
        /// windows窗口窗口震动
        /// </summary>
        private void ShakeWindow()
        {
            // Shakes the window found by its title through WindowUtils.
            WindowUtils.ShakeWindow("汽配码头");
        }

        private bool _HomePageIsChecked = false;
        public bool HomePageIsChecked
        {
            get { return _HomePageIsChecked; }
            set
            {
                if (_HomePageIsChecked == value)
                {
                    return;
                }

                _HomePageIsChecked = value;

                RaisePropertyChanged(nameof(HomePageIsChecked));

                // The focus flag in CommonGlobal is updated only when the value changes, after the
                // notification.
                CommonGlobal.Instance.IsHomePageFocus = HomePageIsChecked;
            }
        }

        /// <summary>
        /// 获取厂家二维码
        /// </summary>
        public void GetWebchatCode()
        {
            // The panel is opened at once, and the link is fetched on a pool thread.
            IsOpenWechat = true;
            Task.Factory.StartNew(() =>
            {
                string ALink = BaseWcfDataLoader.Instance.GetAddFromLicense("S0020", ZalvaVelBase.GetAppCurrentVersion());
                // A blank link leaves the previous QR image in place. Otherwise the code is
                // rendered on the UI dispatcher, because it produces an ImageSource.
                if (!string.IsNullOrWhiteSpace(ALink))
                {
                    ((CommonGlobal)Global.Instance).UIDispatcher.Invoke((Action)(() =>
                    {
                        WxImageSource = CommonBase.CreateDimensionalCode(ALink);
                    }));
                }
            });
        }
    }
}
