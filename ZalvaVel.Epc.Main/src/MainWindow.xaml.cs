/*
 * Hosts the application's main shell. A blocking login dialog, a version check and view-model
 * setup come first; then the window hands its XAML controls to MainViewModel and subscribes to
 * Prism and singleton events that open cart, price, sale and navigation dialogs. Window_Loaded
 * fixes culture, scaling and sizes and starts the ads, the browser and the message center, while
 * background tasks run the special-ad countdown and a one-time upload of locally cached VINs. The
 * window chrome is custom: a press in the top 40 pixels drags the window, named Resize elements
 * send a system size command through the HwndSource captured at SourceInitialized, and
 * CommonBase.WindowWidth/WindowHeight follow the window state for other screens. Closing asks for
 * confirmation, releases services and then kills the process.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Commands;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Main.Utils;
using ZalvaVel.Epc.Main.ViewModel;
using ZalvaVel.Epc.Main.Views;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views.Utils;
using Hardcodet.Wpf.TaskbarNotification;
using ZalvaVel.Epc.Events.Models;
using ZalvaVel.TopInfo.ViewModel;
using ZalvaVel.SelfSale.Views;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.PurchaseSaleList.ViewModel;
using ZalvaVel.PurchaseSaleList.View;
using ZalvaVel.PurchaseSaleList.Models;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using System.Windows.Media;
using ZalvaVel.Common.Views.Modules;
using Newtonsoft.Json;
using DataGridCopyColumn = ZalvaVel.Common.Views.Utils.DataGridCopyColumn;

#endregion

namespace ZalvaVel.Epc.Main
{
    [Export]
    public partial class MainWindow : Window
    {
        /// <summary>
        /// View model shared with XAML through DataContext; the constructor also hands it controls
        /// and commands, so it can drive parts of this window directly.
        /// </summary>
        private MainViewModel MainVM;
        private IEventAggregator eventAggregator;
        /// <summary>
        /// Receives each subscription token in turn, so after the constructor it holds only the
        /// token of the last Prism subscription.
        /// </summary>
        private SubscriptionToken token;

        /// <summary>
        /// Filled from the login view model at the end of ShowLoginWindow; LoadAdImageList falls
        /// back to a server query when it is null or empty.
        /// </summary>
        public List<AdvModel> LstHomeAd { get; set; }
        /// <summary>
        /// Also taken from the login view model; LoadSpecialAd shows nothing when it is null or
        /// empty.
        /// </summary>
        public List<AdvModel> LstSpecialAd { get; set; }
        /// <summary>
        /// Width the tab content area gets back when the home panel is hidden; captured from
        /// bdHome.Width in Window_Loaded and reused by lstTab_PreviewMouseLeftButtonDown and
        /// AddItem("0").
        /// </summary>
        private double contentWidth;
        /// <summary>
        /// Win32 system-command message; ResizeWindow sends it with a size command so Windows runs
        /// its own resize loop for this borderless window.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Set in the SourceInitialized handler; until then ResizeWindow has no handle, and the
        /// resulting exception is swallowed there.
        /// </summary>
        public HwndSource HwndSource;

        /// <summary>
        /// Win32 SendMessage, used only by ResizeWindow to start a system resize.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// MEF creates the window with its view model. Construction blocks in the login dialog
        /// before any event is subscribed, so nothing published during login reaches this window.
        /// </summary>
        [ImportingConstructor]
        public MainWindow(MainViewModel vm)
        {
            // Named controls exist only after InitializeComponent, and the following lines hand
            // several of them to the view model.
            InitializeComponent();

            DataContext = MainVM = vm;
            MainVM.MainWindow = this;
            MainVM.VinFilter = VinFilterUC;
            MainVM.PopVinLen = popLen;
            MainVM.NotiTaskbar = notifyIcon;
            MainVM.BottomMsgUC = bottomMsgUc;
            MainVM.EnquiryPlay = media1;
            MainVM.MsgPlay = media2;
            // Minimize and close are routed through the view model's commands, so bound buttons
            // call back into this window's SetMinStyle and CloseWindow.
            MainVM.MinCommand = new DelegateCommand(SetMinStyle);
            MainVM.CloseCommand = new DelegateCommand(CloseWindow);

            // Modal: on a failed login the process is killed inside this call, so every later line
            // runs only for a logged-in user.
            ShowLoginWindow();

            SetMaxStyle();

            SetTopMessage();

            // Events whose handlers touch controls are subscribed with ThreadOption.UIThread; the
            // cart events use Prism's default publisher-thread delivery, so their handlers run on
            // the thread that publishes.
            eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            token = eventAggregator.GetEvent<TabCtrlEvent>().Subscribe(AddItem, ThreadOption.UIThread);
            token = eventAggregator.GetEvent<MaskVisibleEvent>().Subscribe(SetMaskVisible, ThreadOption.UIThread);
            token = eventAggregator.GetEvent<MaskMessageEvent>().Subscribe(OnMaskMessage, ThreadOption.UIThread);
            token = eventAggregator.GetEvent<PreviewAddPurchasePartEvent>().Subscribe(AddPurchaseCart);
            token = eventAggregator.GetEvent<PreviewAddSalePartEvent>().Subscribe(AddSaleCart);
            PreAddPurchasePriceEvents.Instance.Subscribe(AddPublisPrice);
            OepnSaleSelfEpcEvent.Instance.Subscribe(OpenSaleSelfEpc);
            OpenGoogleTransEvents.Instance.Subscribe(OpenGoogleTransWindows);
            SupportScaleEvent.Instance.Subscribe(SetWindowScale);
            // The timer and common parameters start after the subscriptions, so events they raise
            // can already reach this window.
            this.MainVM.StartTimer();

            this.MainVM.LoadCommonParameter();

            // Hooked before the window is shown; SourceInitialized fires once the Win32 handle
            // exists, which is the earliest point a HwndSource can be read.
            SourceInitialized += new EventHandler(PelrorexWindowBehindCode_SourceInitialized);

            // The global Ctrl+C copy of hovered text is attached only in this configuration;
            // otherwise only the DataGrid Copy command handler copies.
            if (Configuration.IsComPart)
            {
                // 动态绑定，获得鼠标焦点对象
                Keyboard.AddPreviewKeyDownHandler(this, OnGlobalPreviewKeyDown);
            }
        }

        /// <summary>
        /// Copies the text of the TextBlock under the mouse on Ctrl+C. The check uses ==, so
        /// Ctrl+Shift+C or other extra modifiers do not match.
        /// </summary>
        private void OnGlobalPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyboardDevice.Modifiers == ModifierKeys.Control
                && e.Key == Key.C)
            {
                try
                {
                    // When a TextBox or RichTextBox has focus, the event is left unhandled so
                    // their own copy of the selected text runs.
                    var focus = Keyboard.FocusedElement;

                    // ❗ 排除输入控件
                    if (focus is TextBox || focus is RichTextBox)
                        return;

                    // 获取鼠标当前元素
                    var hitTextBlock = Mouse.DirectlyOver as TextBlock;

                    // 如果 DirectlyOver 非 TextBlock，尝试向上查找或向下查找可视树中的 TextBlock
                    if (hitTextBlock == null)
                    {
                        // The hovered element may be a container, such as a border or cell;
                        // CommonTool.GetVisualChild is asked for a TextBlock in its visual tree.
                        var hit = Mouse.DirectlyOver as System.Windows.Media.Visual;
                        if (hit != null)
                        {
                            hitTextBlock = CommonTool.GetVisualChild(hit);
                        }
                    }

                    if (hitTextBlock != null)
                    {
                        // The second argument keeps the data on the clipboard after the
                        // application exits; Handled stops other Ctrl+C handling for this key
                        // press.
                        Clipboard.SetDataObject(hitTextBlock.Text, true);
                        e.Handled = true;
                    }
                }
                catch (Exception)
                {
                    // 忽略复制异常
                }
            }
        }

        /// <summary>
        /// Initialises the top-info view model, registers it as TopMessage's sender and binds
        /// tbTopInfo to it; when the locator yields no TopInfoViewModel, the top bar is left
        /// unbound.
        /// </summary>
        private void SetTopMessage()
        {
            TopInfoViewModel topInfo = ServiceLocator.Current.GetInstance(typeof(TopInfoViewModel)) as TopInfoViewModel;
            if (topInfo != null)
            {
                topInfo.TopInit();
                TopMessage.SetSender(topInfo);
                tbTopInfo.DataContext = topInfo;
            }
        }

        private void SetMaxStyle()
        {
            MainVM.SetMaxStyle();
        }

        /// <summary>
        /// Also zeroes CommonBase's shared size, which OnStateChanged does again when the state
        /// change arrives.
        /// </summary>
        private void SetMinStyle()
        {
            WindowState = WindowState.Minimized;
            CommonBase.WindowHeight = CommonBase.WindowWidth = 0;
        }

        /// <summary>
        /// Restores a centred window at three quarters of the work area: for a 1920x1040 work area,
        /// the size becomes 1440x780 with Top 173.3 and Left 320. The same values go into
        /// CommonBase.WindowWidth/WindowHeight for other screens.
        /// </summary>
        private void SetNormalStyle()
        {
            var width = SystemParameters.WorkArea.Width;
            var height = SystemParameters.WorkArea.Height;
            this.Width = CommonBase.WindowWidth = width * 3 / 4;
            this.Height = CommonBase.WindowHeight = height * 3 / 4;
            this.Top = height / 6;
            this.Left = width / 6;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.WindowState = WindowState.Normal;
        }

        /// <summary>
        /// CloseCef runs before Close. Close raises Window_Closing, where the user can still
        /// cancel.
        /// </summary>
        private void CloseWindow()
        {
            MainVM.CloseCef();
            Close();
        }
        /// <summary>
        /// Keeps CommonBase's shared size in step with the window: 0x0 while minimized, and the
        /// full work area for any other state, even Normal, whose real size is smaller.
        /// </summary>
        protected override void OnStateChanged(EventArgs e)
        {
            if (WindowState == WindowState.Minimized)
            {
                CommonBase.WindowWidth = CommonBase.WindowHeight = 0;
            }
            else
            {
                var width = SystemParameters.WorkArea.Width;
                var height = SystemParameters.WorkArea.Height;
                CommonBase.WindowHeight = height;
                CommonBase.WindowWidth = width;
            }

            base.OnStateChanged(e);
        }

        /// <summary>
        /// Shows the login window over the whole work area. A result other than true (cancelled or
        /// closed) shuts down the embedded browser and kills the process.
        /// </summary>
        private void ShowLoginWindow()
        {
            LoginWindow loginWindow = new LoginWindow();
            loginWindow.Top = 0;
            loginWindow.Left = 0;
            loginWindow.Width = SystemParameters.WorkArea.Width;
            loginWindow.Height = SystemParameters.WorkArea.Height;
            loginWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            if (loginWindow.ShowDialog() != true)
            {
                MainVM.CloseCef();
                Process.GetCurrentProcess().Kill();
            }

            //如果检测版本
            CheckVersion();

            this.MainVM.Init();

            ShowStoreType();

            // Starts a background task and returns at once, so login completion is not delayed by
            // the upload.
            SaveLocalVinToSv();

            // Ads fetched during login are reused here, which saves a second server round trip in
            // LoadAdImageList.
            var lvm = loginWindow.DataContext as LoginViewModel;
            LstHomeAd = lvm.LstHomeAd;
            LstSpecialAd = lvm.LstSpecialAd;
        }

        /// <summary>
        /// Sets the visible store-type label from the project type: Normal and Plus each show their
        /// own name, and Historic hides the label. Any other type leaves the view model's defaults
        /// unchanged.
        /// </summary>
        private void ShowStoreType()
        {
            if (CommonGlobal.Instance.EpcTypeFlg == EpcProjectType.Normal)
            {
                MainVM.StoreTypeName = "汽修厂";
                MainVM.StoreTypeVisible = System.Windows.Visibility.Visible;
            }
            else if (CommonGlobal.Instance.EpcTypeFlg == EpcProjectType.Plus)
            {
                MainVM.StoreTypeName = "汽配商";
                MainVM.StoreTypeVisible = System.Windows.Visibility.Visible;
            }
            else if (CommonGlobal.Instance.EpcTypeFlg == EpcProjectType.Historic)
            {
                MainVM.StoreTypeVisible = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// A forced update goes straight to MainVM.UpdateVersion. An optional one opens the update
        /// window and shows the new-version badge. Any failure is only logged, so startup continues
        /// on the current version.
        /// </summary>
        private void CheckVersion()
        {
            try
            {
                var fullVersion = ZalvaVelBase.GetAppCurrentVersion();
                UpdaterHelper.CheckVersion(fullVersion);
                if (UpdaterHelper.IsForce)
                {
                    MainVM.UpdateVersion();
                }
                else if (UpdaterHelper.HasNew)
                {
                    MainVM.OpenUpdateWindow(UpdaterHelper.VersionSummary, UpdaterHelper.VersionDetail, UpdaterHelper.NewVersion, fullVersion);
                    MainVM.VersionVisible = Visibility.Visible;
                    MainVM.NewVersion = UpdaterHelper.NewVersion;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("检测版本", ex);
            }
        }

        private void menuMax_Click(object sender, RoutedEventArgs e)
        {
            SetMaxStyle();
        }

        private void menuMin_Click(object sender, RoutedEventArgs e)
        {
            SetMinStyle();
        }

        /// <summary>
        /// Modal size dialog, seeded with the current main-window size from the view model.
        /// </summary>
        private void menuSet_Click(object sender, RoutedEventArgs e)
        {
            Window setwindow = new SetWindowSizeWindow(MainVM.MainWindowWidth, MainVM.MainWindowHeight);
            setwindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            setwindow.ShowInTaskbar = false;
            setwindow.Owner = this;
            setwindow.ShowDialog();
        }

        private void menuExit_Click(object sender, RoutedEventArgs e)
        {
            CloseWindow();
        }

        /// <summary>
        /// Publishes with an empty payload; subscribers of OpenPurchaseCartEvent decide what to
        /// open.
        /// </summary>
        private void btnPurchase_Click(object sender, RoutedEventArgs e)
        {
            OpenPurchaseCartEvent.Instance.Publish("");
        }

        private void btnSale_Click(object sender, RoutedEventArgs e)
        {
            OpenSaleCartEvent.Instance.Publish("");
        }
        /// <summary>
        /// No To value is set, so the animation runs from 0 to the property's base value over 0.3
        /// seconds.
        /// </summary>
        private DoubleAnimation GetAniHeight()
        {
            DoubleAnimation ani = new DoubleAnimation();
            ani.From = 0;

            ani.Duration = new Duration(TimeSpan.FromSeconds(0.3));
            ani.AutoReverse = false;

            return ani;

        }

        /// <summary>
        /// Errors from fetching the support code are logged so that a click never brings the window
        /// down.
        /// </summary>
        private void bnQQHelp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MainVM.GetWebchatCode();
            }
            catch (Exception ex)
            {
                Logger.Error("GetWebchatCode", ex);
            }
        }

        private void bnRemoteHelp_Click(object sender, RoutedEventArgs e)
        {
            InnerRemoteHelp.RequestRemoteHelp();
        }

        /// <summary>
        /// Asks the view model for the help phone number each time the tooltip is about to open.
        /// </summary>
        private void ThreeStateBasedButton_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            MainVM.ShowHelpPhoneNum();
        }

        /// <summary>
        /// Only a press in the top 40-pixel band drags the window. DragMove throws if the left
        /// button is no longer down, and the empty catch absorbs that.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                double y = e.GetPosition(this).Y;
                double x = e.GetPosition(this).X;
                if (y > 0 && y < 40)
                {
                    this.DragMove();
                }
            }
            catch { }
        }
        /// <summary>
        /// A click on the tab list hides the home panel and gives the content area back its stored
        /// width.
        /// </summary>
        private void lstTab_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bdHome.Visibility = Visibility.Collapsed;
            ctrlContent.Width = contentWidth;
        }

        /// <summary>
        /// Returning home publishes a size reset ("0"), shows the home panel and collapses the
        /// content area to zero width.
        /// </summary>
        private void btnHome_Checked(object sender, RoutedEventArgs e)
        {
            SetWindowSizeEvent.Instance.Publish("0");
            bdHome.Visibility = Visibility.Visible;
            ctrlContent.Width = 0;
        }
        /// <summary>
        /// Enter in the VIN box runs the query; Handled stops the key from reaching the text
        /// editor.
        /// </summary>
        private void VinFilterUC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                MainVM.DALDARAQuery();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Setup that needs the loaded visual tree. Culture comes first so later formatting uses
        /// it, and ads are added after layout, so adUC.lstImage.ActualWidth has a value to size the
        /// images with.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SetLocalCulture();

            SetScaleWindow();

            ((ZalvaVel.Common.Control.AutoCompleteTextbox.Editors.AutoCompleteVinTextBox)VinFilterUC).Editor.CharacterCasing = CharacterCasing.Upper;

            MainVM.MainWindowWidth = Configuration.GlobalWindowWidth;
            MainVM.MainWindowHeight = Configuration.GlobalWindowHeight;

            // Checking Home runs btnHome_Checked at once, collapsing ctrlContent; contentWidth is
            // taken from bdHome afterwards.
            btnHome.IsChecked = true;
            contentWidth = bdHome.Width;

            MainVM.GetLicenseValiDays();

            MainVM.SetEpcBtnState();

            // The publish-price entry is shown for Normal and Plus projects only.
            MainVM.PubPriceVisible = CommonGlobal.Instance.EpcTypeFlg == EpcProjectType.Normal || CommonGlobal.Instance.EpcTypeFlg == EpcProjectType.Plus ? Visibility.Visible : Visibility.Collapsed;

            ZalvaVel.Epc.Models.Utils.WebClientHelper.TimeOut = CommonBase.TimeOut;

            MainVM.LoadBrowser();

            LoadAdImageList();
            LoadSpecialAd();
            MainVM.QueryCurrentCompanyProfitInfo();

            // Background downloads and the message thread start last, after the window's state is
            // set up.
            CommonBase.DownloadTaskStart();
            //启动消息线程
            MainVM.InitMsgCenter();
        }

        /// <summary>
        /// Uses zh-CN with fixed yyyy-MM-dd and HH:mm:ss patterns. The change applies only to the
        /// current (UI) thread; background tasks keep their own culture.
        /// </summary>
        private void SetLocalCulture()
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN", true);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongDatePattern = "yyyy-MM-dd";
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern = "HH:mm:ss";
            Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
        }

        /// <summary>
        /// Fills the home ad carousel. If login gave no ads, it asks the server and keeps only
        /// entries whose AdvType is "DIC021005"; when that also yields nothing, it falls back to
        /// three image resources.
        /// </summary>
        public void LoadAdImageList()
        {
            var lstHomeAd = LstHomeAd;
            if (lstHomeAd == null || lstHomeAd.Count == 0)
            {
                var result = BaseWcfDataLoader.Instance.GetAdvInfo(CommonBase.GlobalProjectCode, CommonBase.GlobalAdvSystem);
                if (result != null && result.Count > 0)
                {
                    lstHomeAd = result.Where(P => P.AdvType == "DIC021005").ToList();
                }
            }

            try
            {
                if (lstHomeAd != null && lstHomeAd.Count > 0)
                {

                    foreach (var ad in lstHomeAd)
                    {
                        Image images = new Image();
                        // A null AdvContentNew becomes "", which the Uri constructor rejects; the
                        // catch below then logs, and no later ads are added.
                        images.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ad.AdvContentNew ?? ""));
                        images.Width = adUC.lstImage.ActualWidth;
                        images.Stretch = System.Windows.Media.Stretch.Fill;
                        // The Tag carries the model so AdImg_MouseLeftButtonDown can read its
                        // action and target.
                        images.Tag = ad;
                        images.MouseLeftButtonDown += AdImg_MouseLeftButtonDown;
                        adUC.lstImage.Items.Add(images);
                    }
                }
                else
                {
                    List<object> defaultI = new List<object>();
                    // TryFindResource returns null for a missing key, which gives an Image with no
                    // source. The default images get no click handler and no Tag.
                    defaultI.Add(this.TryFindResource("defaultad1"));
                    defaultI.Add(this.TryFindResource("defaultad2"));
                    defaultI.Add(this.TryFindResource("defaultad3"));
                    foreach (var t in defaultI)
                    {
                        Image images = new Image();
                        images.Source = (System.Windows.Media.ImageSource)t;
                        images.Width = adUC.lstImage.ActualWidth;
                        images.Stretch = System.Windows.Media.Stretch.Fill;
                        adUC.lstImage.Items.Add(images);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("LoadAdImageList", ex);
            }
        }

        /// <summary>
        /// Hides the special ad, then, on a background task, fills its list on the UI dispatcher,
        /// waits 1.5 seconds and shows it. A countdown follows, and the ad is hidden again at the
        /// end.
        /// </summary>
        public void LoadSpecialAd()
        {
            this.MainVM.SpecialAdVisible = System.Windows.Visibility.Collapsed;
            if (LstSpecialAd != null && LstSpecialAd.Count > 0)
            {
                Task t = Task.Factory.StartNew(() =>
                {
                    // Images are UI elements, so they are built and added through the UI
                    // dispatcher; Invoke blocks the task until that is done.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        foreach (var ad in LstSpecialAd)
                        {
                            Image images = new Image();
                            images.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(ad.AdvContentNew ?? ""));
                            images.Width = this.MainVM.AdWidth;
                            images.Height = this.MainVM.AdHeight;
                            images.Stretch = System.Windows.Media.Stretch.Fill;
                            images.MouseLeftButtonDown += AdImg_MouseLeftButtonDown;
                            images.Tag = ad;
                            this.adSpecial.lstImage.Items.Add(images);
                        }
                    }));

                    Thread.Sleep(1500);
                    //开始显示广告
                    this.MainVM.SpecialAdVisible = System.Windows.Visibility.Visible;
                    // The first ad's AdvDuration sets the countdown for the whole list, and 0
                    // means 30. With 30 the label runs "30S" down to "1S" with 1.2-second steps,
                    // about 36 seconds in all, before the ad is hidden.
                    int t1 = this.LstSpecialAd[0].AdvDuration == 0 ? 30 : this.LstSpecialAd[0].AdvDuration;
                    for(;t1 > 0;t1--)
                    {
                        //支持计时等
                        this.MainVM.SpecialSec = string.Format("{0}S", t1);
                        Thread.Sleep(1200);
                    }

                    this.MainVM.SpecialAdVisible = System.Windows.Visibility.Collapsed;
                });
            }
        }

        /// <summary>
        /// Opens an ad's target in the default browser only when its action code is "DIC022003" and
        /// the target is a non-blank string starting with "http".
        /// </summary>
        private void AdImg_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var img = sender as Image;
            if (img != null && img.Tag != null)
            {
                var ad = img.Tag as AdvModel;
                if (ad != null && ad.AdvAction == "DIC022003" && !string.IsNullOrWhiteSpace(ad.AdvTarget))
                {
                    if (ad.AdvTarget.StartsWith("http") || ad.AdvTarget.StartsWith("https"))
                    {
                        Process.Start(ad.AdvTarget);
                    }
                }
            }
        }

        private void SetScaleWindow()
        {
            bool isScale = false;
            var width = SystemParameters.WorkArea.Width;
            var height = SystemParameters.WorkArea.Height;
            // Scaling defaults to on when the work area is under 1440x850, so the layout of the set
            // window size (1600x900 unless set) is stretched down to fit. The saved IsSupporScale
            // value overrides this default. If that value does not parse, TryParse sets isScale to
            // false.
            if (width < 1440 || height < 850)
            {
                isScale = true;
            }
            bool.TryParse(CommonBase.GetXmlValue(0, "IsSupporScale", isScale.ToString()), out isScale);
            SetWindowScale(isScale);
        }

        /// <summary>
        /// 设置窗体自适应
        /// </summary>
        public void SetWindowScale(bool isScale)
        {
            if (isScale)
            {
                // gdEpcContent is moved between gdFrame (native size) and gdMain (a grid of the set
                // window size, MainWindowWidth x MainWindowHeight, inside a Fill Viewbox). An
                // element can have only one visual parent, so it must be removed from its current
                // host before it is added to the other. The Count check keeps a repeated call with
                // the same flag from adding it twice.
                if (gdFrame.Children.Count > 0)
                {
                    gdFrame.Children.Clear();
                    gdMain.Children.Add(gdEpcContent);
                }
            }
            else
            {
                if (gdMain.Children.Count > 0)
                {
                    gdMain.Children.Clear();
                    gdFrame.Children.Add(gdEpcContent);
                }
            }
        }
        /// <summary>
        /// Maps a MaskCmdType value to the overlay parts. NORMAL shows only the mask. LOADING adds
        /// the spinner. LOADING_TEXT adds the spinner and text. CLOSE hides all three. Other values
        /// change nothing. NORMAL and LOADING leave the parts they don't set as they were.
        /// </summary>
        public void SetMaskVisible(int value)
        {
            try
            {
                if (value == (int)MaskCmdType.NORMAL)
                {
                    maskPanel.Visibility = Visibility.Visible;
                }
                else if (value == (int)MaskCmdType.CLOSE)
                {
                    maskPanel.Visibility = Visibility.Collapsed;
                    ucLoading.Visibility = Visibility.Collapsed;
                    tbLoadText.Visibility = Visibility.Hidden;
                }
                else if (value == (int)MaskCmdType.LOADING)
                {
                    maskPanel.Visibility = Visibility.Visible;
                    ucLoading.Visibility = Visibility.Visible;
                }
                else if (value == (int)MaskCmdType.LOADING_TEXT)
                {
                    maskPanel.Visibility = Visibility.Visible;
                    ucLoading.Visibility = Visibility.Visible;
                    tbLoadText.Visibility = Visibility.Visible;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sets only the text; it becomes visible through a LOADING_TEXT mask command.
        /// </summary>
        public void OnMaskMessage(string text)
        {
            this.tbLoadText.Text = text;
        }
        /// <summary>
        /// Handles TabCtrlEvent. "0" shows the content area at its stored width and hides home, and
        /// "1" shows home and checks the Home button. Any other value is ignored.
        /// </summary>
        public void AddItem(string value)
        {
            switch (value)
            {
                case "0":
                    bdHome.Visibility = Visibility.Collapsed;
                    ctrlContent.Width = contentWidth;
                    break;
                case "1":
                    bdHome.Visibility = Visibility.Visible;
                    ctrlContent.Width = 0;
                    btnHome.IsChecked = true;
                    break;
            }
        }

        /// <summary>
        /// Resets the shared size ("0") and then kills the process, which also ends background work
        /// still running, such as the VIN upload or ad countdown.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            try
            {
                //先重置窗体大小
                SetWindowSizeEvent.Instance.Publish("0");
                var currentProcess = Process.GetCurrentProcess();
                currentProcess.Kill();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Asks the user to confirm exit. Only the cancel callback clears sure, and sure is read
        /// right after Open, so this depends on Open returning only after a button is chosen.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var uc = new InfomationUserControl("确定要退出程序吗?");
            var sure = true;
            PopWindow.Instance.Topmost = true;
            PopWindow.Instance.Open(uc, "询问",
                 new Size(290, 72),
                 () => { },
                 () => { sure = false; }
                 );

            if (sure)
            {
                // Shutdown steps run in order: the message thread, the tray icon, the license
                // service and then the server logout. An exception stops the remaining steps but
                // does not cancel the close.
                try
                {
                    MainVM.MsgThreadDispose();
                    this.notifyIcon.Dispose();

                    LicenseCopyRightService.GetInstance().StopLicenseCopyRight();

                    // 要求提前强制登出
                    BaseWcfDataLoader.Instance.LoginOut();
                }
                catch (Exception ex)
                {

                }
            }
            else e.Cancel = true;
        }

        /// <summary>
        /// 打开搜索采购页面
        /// </summary>
        /// <param name="str"></param>
        private void OpenSaleSelfEpc(string str)
        {
            ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
            {
                SelfSaleEpcWindow selfSaleEpcWindow = new SelfSaleEpcWindow();
                selfSaleEpcWindow.ShowInTaskbar = false;
                selfSaleEpcWindow.Owner = App.Current.MainWindow;
                selfSaleEpcWindow.Height = CommonBase.WindowHeight / 900 * selfSaleEpcWindow.Height;
                selfSaleEpcWindow.Width = CommonBase.WindowWidth / 1600 * selfSaleEpcWindow.Width;
                selfSaleEpcWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                selfSaleEpcWindow.ShowDialog();
            }));
        }

        private void menuFont_Click(object sender, RoutedEventArgs e)
        {
            Window window = new FontSizeSetWindow();
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowInTaskbar = false;
            window.Owner = this;
            window.ShowDialog();
        }

        /// <summary>
        /// Opens the add-to-purchase-cart dialog for a part. IsExistsPart is called with "0" here
        /// and "1" in AddSaleCart. A true result asks whether to add it again, and null aborts.
        /// Only false, or a confirmed true, opens the dialog.
        /// </summary>
        public void AddPurchaseCart(PreviewAddPurchasePartArgs args)
        {
            var hasPart = BaseWcfDataLoader.Instance.IsExistsPart(args.PartId, "0");
            if (hasPart == true)
            {
                var bEnter = false;
                var uc = new InfomationUserControl("该配件已经存在采购车中,是否继续添加?");
                PopWindow.Instance.Open(uc, "询问",
                    new Size(290, 72),
                    () =>
                    {
                        bEnter = true;
                    },
                    () =>
                    {

                    }
                    );
                // bEnter is set only by the confirm callback, so reading it here relies on Open
                // having finished before it returns.
                if (!bEnter)
                    return;
            }
            else if (hasPart == null)
            {
                return;
            }

            AddPurchaseCartViewModel vm = new AddPurchaseCartViewModel();
            vm.PartModel = new PreviewPurchasePartModel();
            vm.PartModel.PartId = args.PartId;
            // Each new line starts with a quantity of 1, and the part id is editable only when no
            // brand part id was supplied.
            vm.PartModel.Amount = 1;
            vm.PartModel.VinCode = args.VinCode;
            vm.PartModel.BrandPartId = args.BrandPartId;
            vm.PartName = args.PartName;
            vm.Spec = args.Spec;
            vm.IsEditPartId = string.IsNullOrEmpty(args.BrandPartId);
            vm.SetBrand(args.BrandId);
            // The given price seeds both the reference and the purchase price; the dialog lets the
            // user change the purchase price.
            vm.PartModel.ReferencePrice = args.Price;
            vm.PartModel.PurchasePrice = args.Price;
            Window window = new AddPurchaseCartWindow(vm, 0);
            window.ShowInTaskbar = false;
            window.Owner = App.Current.MainWindow;
            window.ShowDialog();
        }

        /// <summary>
        /// Same flow as AddPurchaseCart, against the sale cart. Both prices come from ConsultPrice
        /// passed through DecimalFormat.DecimalPrecision with 2 decimal places.
        /// </summary>
        public void AddSaleCart(PreviewAddSalePartArgs args)
        {
            var hasPart = BaseWcfDataLoader.Instance.IsExistsPart(args.PartId, "1");
            if (hasPart == true)
            {
                var bEnter = false;
                var uc = new InfomationUserControl("该配件已经存在销售车中,是否继续添加?");
                PopWindow.Instance.Open(uc, "询问",
                    new Size(290, 72),
                    () =>
                    {
                        bEnter = true;
                    },
                    () =>
                    {

                    }
                    );
                if (!bEnter)
                    return;
            }
            else if (hasPart == null)
            {
                return;
            }

            AddSaleCartViewModel vm = new AddSaleCartViewModel();
            vm.PartModel = new PreviewSalePartModel();
            vm.PartModel.PartId = args.PartId;
            vm.PartModel.Amount = 1;
            vm.PartModel.VinCode = args.VinCode;
            vm.PartModel.BrandPartId = args.BrandPartId;
            vm.PartName = args.PartName;
            vm.PartModel.PurchasePrice = DecimalFormat.DecimalPrecision(args.ConsultPrice, 2);
            vm.PartModel.ReferencePrice = DecimalFormat.DecimalPrecision(args.ConsultPrice, 2);
            vm.Spec = args.Spec;
            vm.IsEditPartId = string.IsNullOrEmpty(args.BrandPartId);
            vm.SetBrand(args.BrandId);
            Window window = new AddSaleCartWindow(vm, 0);
            window.ShowInTaskbar = false;
            window.Owner = App.Current.MainWindow;
            window.ShowDialog();
        }

        /// <summary>
        /// Opens a fixed 600x700 "add" price dialog (WindowStatus 1) with the OE code locked. The
        /// argument's drawing and position fields are copied into an OeOrigInfoModel and its PartId
        /// is used as the OE code.
        /// </summary>
        public void AddPublisPrice(PreviewAddPublisPriceModel args)
        {
            EditPublishPriceViewModel vm = new EditPublishPriceViewModel() { Title = "新增", WindowStatus = 1, OeCodeIsEnable = false };
            vm.OeOriModel = new OeOrigInfoModel() { BrandNumber = args.BrandNum, FacId = args.FacId, GroupId = args.GoupId, ImageDispCode = args.ImageDispCode, ImageId = args.ImageId, ImageName = args.ImageName, ImageSize = args.ImageSize, MainGroupCode = args.MainGpCode, ModelId = args.ModelId, PageNumber = args.PageNum, Pots = args.Pots, SeriesNumber = args.SeriesNum, SubGroupCode = args.SubGpCode, Years = args.Years };
            vm.OeCode = args.PartId;
            Window window = new EditPublishPriceWindow(vm) { ShowInTaskbar = false, Owner = App.Current.MainWindow, Width = 600, Height = 700, WindowStartupLocation = WindowStartupLocation.CenterOwner };
            window.ShowDialog();
        }

        #region 复制数据源内容
        /// <summary>
        /// Handles the Copy command for data grids. The clipboard is cleared first, so a copy that
        /// finds no TextBlock leaves it empty. A cell source copies its own text; a grid source
        /// copies the cell at the selected row and current column's display index.
        /// </summary>
        private void Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Clipboard.Clear();
            DataGridCell cell = e.OriginalSource as DataGridCell;
            if (cell != null)
            {
                TextBlock textBlock = DataGridCopyColumn.GetVisualChild(cell) as TextBlock;
                if (textBlock != null)
                {
                    Clipboard.SetDataObject(textBlock.Text);
                }
            }
            else
            {
                DataGrid dataGrid = e.OriginalSource as DataGrid;
                if (dataGrid != null && dataGrid.CurrentColumn != null)
                {
                    // A current column is required; a DataGrid with no CurrentColumn copies
                    // nothing.
                    DataGridCell cc = DataGridHelper.GetCell(dataGrid, dataGrid.SelectedIndex, dataGrid.CurrentColumn.DisplayIndex);
                    if (cc != null)
                    {
                        TextBlock textBlock = DataGridCopyColumn.GetVisualChild(cc) as TextBlock;
                        if (textBlock != null)
                        {
                            Clipboard.SetDataObject(textBlock.Text);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Toggles on double-click: if the width differs from the work-area width, the window is
        /// maximised; otherwise it returns to the three-quarter normal size.
        /// </summary>
        private void btnHeader_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount >= 2)
            {
                var width = SystemParameters.WorkArea.Width;
                if (width != this.Width)
                    SetMaxStyle();
                else SetNormalStyle();
            }
        }

        /// <summary>
        /// Opens the hyperlink's absolute URI through the shell, which for web addresses uses the
        /// default browser.
        /// </summary>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo((sender as System.Windows.Documents.Hyperlink).NavigateUri.AbsoluteUri));
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainVM.WechatVisibility = System.Windows.Visibility.Collapsed;
        }

        private void btnEpcSale_Click(object sender, RoutedEventArgs e)
        {
            OepnSaleSelfEpcEvent.Instance.Publish("");
        }

        private int lastSelIndex = -1;

        /// <summary>
        /// The guard skips reloads when the same tab is reported again, for example by
        /// SelectionChanged events that bubble from child selectors. Tab 1 loads one manufacturer
        /// list and tab 2 the other; tab 0 loads nothing.
        /// </summary>
        private void tbCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tbCtrl.SelectedIndex == lastSelIndex)
                return;

            // 切换到原厂车型
            if (tbCtrl.SelectedIndex == 1)
            {
                MainVM.LoadDaldaraManufacturerList(false);
            }
            // 切换到一级车型
            else if (tbCtrl.SelectedIndex == 2)
            {
                MainVM.LoadHorManufacturerList(false);
            }

            lastSelIndex = tbCtrl.SelectedIndex;
        }

        /// <summary>
        /// Publishes navigation for the clicked manufacturer button. The model's FacId goes into
        /// ManuId and its ManuId into FacId, and receivers of EpcNavEvent read them in that
        /// arrangement. Nothing is published unless the button's DataContext is an
        /// EPCManufacturerModel.
        /// </summary>
        private void btnEpc_Click(object sender, RoutedEventArgs e)
        {
            var ms = (e.OriginalSource as Button).DataContext as EPCManufacturerModel;
            if (ms != null)
                ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EpcNavEvent>().Publish(new ManufacturerNavModel()
                {
                    ManuId = ms.FacId,
                    AuthCode = ms.AuthCode,
                    EpcName = ms.FacName,
                    FacId = ms.ManuId,
                    ImgSrc = ms.FacLogo,
                    ImageScale = ms.ImageScale,
                    Discount = ms.Discount,
                    CarInfoVisible = ms.CarInfoVisible,
                    ViewImage = ms.ViewImage,
                    ViewPart = ms.ViewPart,
                });
        }

        /// <summary>
        /// The single-EPC route uses the singleton event, not Prism: AuthCode fills both AuthCode
        /// and FacId, and NavFlg is set to 1.
        /// </summary>
        private void btnCytaRex_Click(object sender, RoutedEventArgs e)
        {
            var ms = (e.OriginalSource as Button).DataContext as HorizontalEpcMenuModel;
            if (ms != null)
                SingleEpcNavEvent.Instance.Publish(new ManufacturerNavModel()
                {
                    ID = ms.ID,
                    AuthCode = ms.AuthCode,
                    EpcName = ms.EpcName,
                    FacId = ms.AuthCode,
                    ImgSrc = ms.ImgSrc,
                    ImageScale = ms.ImageScale,
                    NavFlg = 1,
                });
        }

        private void btnPublishPrice_Click(object sender, RoutedEventArgs e)
        {
            OpenPubPriceEvent.Instance.Publish("");
        }

        private void Window_Closed_1(object sender, EventArgs e)
        {
        }

        #region 打开谷歌翻译事件
        /// <summary>
        /// Handler for OpenGoogleTransEvents; the string payload is not used.
        /// </summary>
        public void OpenGoogleTransWindows(string str)
        {
            OpenGooleTransWindow();
        }

        public void OpenGooleTransWindow()
        {
        }
        /// <summary>
        /// Returns true when any running process has exactly this name, as reported by
        /// Process.ProcessName, without the .exe extension.
        /// </summary>
        private bool ExistsProgress(string processName)
        {
            var pExist = Process.GetProcesses().Where(p => p.ProcessName == processName).FirstOrDefault();
            if (pExist != null)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// 把以前保存在本地的vin缓存记录上传到服务器去，只操作一次，避免代码逻辑啥的处理，还是要减少启动时间，才有良好的体验的
        /// </summary>
        public void SaveLocalVinToSv()
        {
            // VINSetting.xml in the application folder holds VINs cached locally; without it the
            // task ends at once. After every entry is sent, the file is renamed with a "Del_"
            // timestamp prefix, so it is not found on the next start.
            Task t = Task.Factory.StartNew(() =>
            {
                //读处理Xml配置文件
                var basePath = AppDomain.CurrentDomain.BaseDirectory;
                var filePath = basePath + @"VINSetting.xml";
                if (!File.Exists(filePath))
                {
                    return;
                }

                try
                {
                    LocalSettingRoot temp = new LocalSettingRoot();
                    LocalSettingRoot root = XmlSerializerHelper.DeSerializeObject<LocalSettingRoot>(filePath);
                    List<SettingsModel> allData = new List<SettingsModel>();
                    // Only each entry's AKey is sent to the server; AValue is copied but never
                    // used.
                    foreach (var t1 in root.SubLocalSetting)
                    {
                        allData.Add(new SettingsModel() { AKey = t1.AKey, AValue = t1.AValue });
                    }

                    if (allData.Count > 0)
                    {
                        // Reversing the list sends the entries from the end of the file first.
                        // Each upload waits one second, so 60 entries take about a minute in the
                        // background.
                        allData.Reverse();
                        foreach (var vm in allData)
                        {
                            BaseWcfDataLoader.Instance.SaveVinCache(vm.AKey, "");

                            //每个vin间隔1秒
                            Thread.Sleep(1000);
                        }
                    }

                    if (File.Exists(filePath))
                    {
                        // The new name is "Del_" plus a yyyyMMddHHmmss stamp plus
                        // "_VINSetting.xml". If any upload throws, the catch is reached before
                        // this point, the file keeps its name, and every entry is sent again on
                        // the next start.
                        File.Move(filePath, basePath + "Del_" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_VINSetting.xml");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("SaveLocalVinToSv", ex);
                }
            });
        }

        private void btnCashOut_Click(object sender, RoutedEventArgs e)
        {
            Window window = new CashOutWindow();
            window.ShowInTaskbar = false;
            window.Owner = App.Current.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowDialog();
        }

        /// <summary>
        /// Web-based pages first check the embedded browser: when CheckCefNeedDownload returns
        /// true, the page is not opened.
        /// </summary>
        private void btnInquiry_Click(object sender, RoutedEventArgs e)
        {
            if (CommonBase.CheckCefNeedDownload())
                return;

            MainVM.OpenInquiry("");
        }

        private void btnQuoted_Click(object sender, RoutedEventArgs e)
        {
            if (CommonBase.CheckCefNeedDownload())
                return;

            MainVM.OpenQuoted("");
        }

        private void btnPartPublishTable_Click(object sender, RoutedEventArgs e)
        {
            if (CommonBase.CheckCefNeedDownload())
                return;

            MainVM.OpenPartPublish();
        }

        private void btnSysMsg_Click(object sender, RoutedEventArgs e)
        {
            if (CommonBase.CheckCefNeedDownload())
                return;

            MainVM.OpenSysMsg();
        }

        private void btnChartMsg_Click(object sender, RoutedEventArgs e)
        {
            if (CommonBase.CheckCefNeedDownload())
                return;

            MainVM.OpenChart("");
        }

        private void btnRecommend_Click(object sender, RoutedEventArgs e)
        {
            MainVM.RecommendVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Bringing the window forward stops both the taskbar flash and the tray icon flash.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            WindowExtensions.StopFlashingWindow(this);

            MainVM.StopIconFlash();
        }

        /// <summary>
        /// A double-click on the tray icon activates the window and maximises it.
        /// </summary>
        private void notifyIcon_TrayMouseDoubleClick(object sender, RoutedEventArgs e)
        {
            this.Activate();
            SetMaxStyle();
        }

        private void btnIgnore_Click(object sender, RoutedEventArgs e)
        {
            this.MainVM.SpecialAdVisible = System.Windows.Visibility.Collapsed;
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainVM.OpenChart("");
        }

        private void txtSysMsg_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainVM.OpenSysMsg();
        }

        /// <summary>
        /// Hovering the bottom message area stops its flashing and keeps the message panel shown.
        /// </summary>
        private void bdBottomMsg_MouseEnter(object sender, MouseEventArgs e)
        {
            this.MainVM.IsBottomeMsgStartFlash = false;
            this.MainVM.BottomMsgVisible = Visibility.Visible;
        }

        /// <summary>
        /// Closes the VIN popup when the VIN box loses focus.
        /// </summary>
        private void VinFilterUC_LostFocus(object sender, RoutedEventArgs e)
        {
            popLen.IsOpen = false;
        }

        private void menuErpSet_Click(object sender, RoutedEventArgs e)
        {
            Window window = new ErpApiInfoSetWindow();
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowInTaskbar = false;
            window.Owner = this;
            window.ShowDialog();
        }

        #region 四边和四角设定鼠标样式
        /// <summary>
        /// 八个方向光标的统一设置。
        /// </summary>
        public Dictionary<ResizeDirection, Cursor> cursors = new Dictionary<ResizeDirection, Cursor> {
            { ResizeDirection.Top, Cursors.SizeNS }, 
            { ResizeDirection.Bottom, Cursors.SizeNS },
            { ResizeDirection.Left, Cursors.SizeWE },
            { ResizeDirection.Right, Cursors.SizeWE },
            { ResizeDirection.TopLeft, Cursors.SizeNWSE },
            { ResizeDirection.BottomRight, Cursors.SizeNWSE },
            { ResizeDirection.TopRight, Cursors.SizeNESW },
            { ResizeDirection.BottomLeft, Cursors.SizeNESW }
        };

        /// <summary>
        /// 鼠标如果不再改变窗口大小的矩形上，则恢复光标样式。
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            //若鼠标左键不是按下状态，而且OriginalSource不是拖拽边框。
            if (Mouse.LeftButton != MouseButtonState.Pressed)
            {
                // Only FrameworkElement sources are checked; an element whose Name lacks "Resize",
                // including an unnamed one, restores the arrow cursor. While the left button is
                // down, the cursor is left as it is, so it stays the same during a resize drag.
                var rect = e.OriginalSource as FrameworkElement;
                if (rect != null && !rect.Name.Contains("Resize"))
                {
                    this.Cursor = Cursors.Arrow;//光标样式恢复为箭头。
                }
            }
        }

        /// <summary>
        /// 处理拖拽八个矩形框的事件。
        /// </summary>
        private void ResizePressed(object sender, MouseEventArgs e)
        {
            // The sender's name must be "Resize" plus a ResizeDirection member name, such as
            // "ResizeTopLeft" giving TopLeft; any other name makes Enum.Parse throw.
            var element = sender as FrameworkElement;
            ResizeDirection direction = (ResizeDirection)Enum.Parse(typeof(ResizeDirection), element.Name.Replace("Resize", ""));
            //光标显示。
            this.Cursor = cursors[direction];
            if (e.LeftButton == MouseButtonState.Pressed)
                ResizeWindow(direction);
        }

        /// <summary>
        /// 窗体大小改变。
        /// </summary>
        /// <param name="direction">拖拽方向。</param>
        public void ResizeWindow(ResizeDirection direction)
        {
            try
            {
                // 61440 is SC_SIZE (0xF000). Adding the direction's integer value selects the
                // edge, so the ResizeDirection values must equal the system's edge codes.
                SendMessage(HwndSource.Handle, WM_SYSCOMMAND, (IntPtr)(61440 + (int)direction), IntPtr.Zero);
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// 在Window的SourceInitialized事件中获取HwndSource
        /// </summary>
        private void PelrorexWindowBehindCode_SourceInitialized(object sender, EventArgs e)
        {
            // The sender is this window; its HwndSource provides the handle that ResizeWindow
            // sends messages to.
            HwndSource = PresentationSource.FromVisual((Visual)sender) as HwndSource;
        }

        /// <summary>
        /// Purchase is done in two steps. After the package dialog returns true, a 520x480 payment
        /// window opens with the chosen package's name and price, the pay number and QR code URL,
        /// and type 0 when WxPay is set, otherwise 1.
        /// </summary>
        private void btnPay_Click(object sender, RoutedEventArgs e)
        {
            CarBeanSaleWindow window = new CarBeanSaleWindow();
            CarBeanSaleViewModel vm = window.DataContext as CarBeanSaleViewModel;
            window.ShowInTaskbar = false;
            window.Owner = App.Current.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var result = window.ShowDialog();
            if (result == true)
            {
                int type = vm.WxPay ? 0 : 1;
                CarBeanPaymentWindow window1 = new CarBeanPaymentWindow(vm.CurCarBean.ComboName, vm.CurCarBean.SalePrice, type, vm.PayNo, vm.PayQRcodeUrl);
                window1.ShowInTaskbar = false;
                window1.Owner = App.Current.MainWindow;
                window1.Width = 520D;
                window1.Height = 480D;
                window1.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window1.ShowDialog();
            }
        }
    }
}
