/*
 * Runs the login window and prepares shared client state before sign-in. The constructor creates a
 * LoginViewModel as the DataContext and gives it this window, the registration control's two
 * password boxes and area control, and a close command, then starts loading the login ad.
 * Window_Loaded then fills CommonGlobal: the UI dispatcher, a client id from the hardware or a
 * fresh GUID, the version type, the project code and the app version. It also picks the logo,
 * restores any saved credentials, sets focus and sets the registration button. Password boxes
 * reach the view model only through PasswordChanged handlers, and the Enter key moves from the
 * user box to the password box and then to Login.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Main.ViewModel;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Utils;
using LicenseBase;
using ZalvaVel.Util;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.Common.Views.Configuration;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// LoginWindow.xaml 的交互逻辑
    /// </summary>
    public partial class LoginWindow : Window
    {
        /// <summary>
        /// The single view model used both for bindings and by every handler below, so all input
        /// ends up here.
        /// </summary>
        private LoginViewModel MainVM;


        public LoginWindow()
        {
            InitializeComponent();

            this.DataContext = MainVM = new LoginViewModel();
            MainVM.MainWindow = this;
            MainVM.PwdBox1 = regUc.pwd1;
            MainVM.PwdBox2 = regUc.pwd2;
            MainVM.AreaUC = regUc.areaUc;
            // PasswordBox.Password is not a dependency property and cannot be bound, so each
            // change is copied into UserPwd or UserPwd2 by hand.
            regUc.pwd1.PasswordChanged += pwd1_PasswordChanged;
            regUc.pwd2.PasswordChanged += pwd2_PasswordChanged;
            // Routing CloseCmd through CloseWindow makes the ad stop before the window closes.
            MainVM.CloseCmd = new Microsoft.Practices.Prism.Commands.DelegateCommand(CloseWindow);

            MainVM.GetLoginAd();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((CommonGlobal)Global.Instance).UIDispatcher = Application.Current.Dispatcher;
            try
            {
                CommonGlobal.Instance.ClientGuid = CommonGlobal.Instance.OldClientGuid = LicenseBase.HardwareUtil.GetUniqueId();
                Logger.Error(string.Format("本地LicenseCode:{0}", CommonGlobal.Instance.ClientGuid));
            }
            catch (Exception ex)
            {
                // Fallback id in "N" format, which is 32 hex digits with no dashes; a new value is
                // generated each time the hardware read fails.
                CommonGlobal.Instance.ClientGuid = CommonGlobal.Instance.OldClientGuid = Guid.NewGuid().ToString("N");
                Logger.Error("本地LicenseCode获取失败", ex);
            }

            CommonGlobal.Instance.EpcVerType = Configuration.EpcType;
            // Only type "1" selects P00003 and only type "0" selects Login_logo, so a type of "2"
            // gives P00001 together with Login_logo_qcj.
            CommonBase.GlobalProjectCode = CommonGlobal.Instance.EpcVerType == "1"? "P00003" : "P00001";
            var logoResStr = CommonGlobal.Instance.EpcVerType == "0" ? "Login_logo" : "Login_logo_qcj";
            // TryFindResource returns null when the key is missing, which leaves LoginImageBrush
            // null.
            MainVM.LoginImageBrush = TryFindResource(logoResStr);


            // Saved name and password are applied only when auto-save is on; otherwise both fields
            // start empty.
            if (Configuration.IsAutoSaveUser)
            {
                MainVM.LoginUserName = Configuration.LastUserName;
                pwdBox.Password = Configuration.LastUserPwd;
            }


            // Focus goes to the first field still needing input, which pairs with the Enter-key
            // flow in Window_PreviewKeyDown.
            if (!string.IsNullOrWhiteSpace(MainVM.LoginUserName))
            {
                pwdBox.Focus();
            }
            else
            {
                txtUser.Focus();
            }

            SetRegBtnState();

            MainVM.GetStoreName();

            CommonGlobal.Instance.IsComPart = Configuration.IsComPart;
            CommonGlobal.Instance.Version = ZalvaVelBase.GetAppCurrentVersion();
        }

        /// <summary>
        /// Enables store registration unless the registry value IsRegisted is exactly "1"; a
        /// missing key set, a missing value, any other value or an exception all enable it, and
        /// nothing here ever sets it back to false.
        /// </summary>
        private void SetRegBtnState()
        {
            try
            {
                var keys = RegistryKeyHelper.GetKeys("ZalvaVelEpcClient");
                if (keys != null)
                {
                    if (keys.ContainsKey("IsRegisted"))
                    {
                        if (keys["IsRegisted"] != "1")
                        {
                            MainVM.BtnStoreRegEnabled = true;
                        }
                    }
                    else
                    {
                        MainVM.BtnStoreRegEnabled = true;
                    }
                }
                else {
                    MainVM.BtnStoreRegEnabled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SetRegBtnState", ex);
                MainVM.BtnStoreRegEnabled = true;
            }

        }


        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void CloseWindow()
        {
            MainVM.StopAd();
            this.Close();
        }

        private void pwd1_PasswordChanged(object sender, RoutedEventArgs e)
        {
            MainVM.UserPwd = ((PasswordBox)sender).Password;
        }

        private void pwd2_PasswordChanged(object sender, RoutedEventArgs e)
        {
            MainVM.UserPwd2 = ((PasswordBox)sender).Password;
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            MainVM.LoginPwd = ((PasswordBox)sender).Password;
        }

        private void btnPhone_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            MainVM.ShowHelpPhoneNum();
        }

        /// <summary>
        /// Enter in the user box moves focus to the password box, and Enter in the password box
        /// logs in; elsewhere it does nothing and is not marked handled.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (txtUser.IsFocused)
                {
                    pwdBox.Focus();
                }
                else
                {
                    if (pwdBox.IsFocused)
                    {
                        this.MainVM.Login();
                    }
                }
            }
        }

        private void AdImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MainVM.LoginAdModel != null)
            {
                if (MainVM.LoginAdModel.AdvAction == "DIC022003"
                    && !string.IsNullOrWhiteSpace(MainVM.LoginAdModel.AdvTarget))
                {
                    // Any target beginning with "http" passes, https included; Process.Start with
                    // a URL hands it to the system's default handler.
                    if (MainVM.LoginAdModel.AdvTarget.StartsWith("http")
                        || MainVM.LoginAdModel.AdvTarget.StartsWith("https"))
                    {
                        System.Diagnostics.Process.Start(MainVM.LoginAdModel.AdvTarget);
                    }
                }
            }
        }
    }
}
