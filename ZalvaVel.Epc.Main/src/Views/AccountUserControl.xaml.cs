/*
 * Builds the account popup: user settings, license and balance status, and the dialogs opened from
 * its buttons. The popup's Opened event starts background loads that fill the shared
 * AccountViewModel; its Closed event resets transient panels and saves the parameters edited
 * meanwhile. The buttons open modal dialogs owned by the main window, or popup editors through
 * PopWindow, and some publish events for other views. A checked checkbox opens the popup, and
 * closing the popup unchecks it, so each check opens the popup anew.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Main.Events;
using ZalvaVel.Epc.Main.Utils;
using ZalvaVel.Epc.Main.ViewModel;
using ZalvaVel.SelfSale.ViewModel;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.PluginCore.Behaviour;
using ZalvaVel.Util;
using ZalvaVel.Epc.Events;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;


namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// 账户信息主界面按钮
    /// </summary>
    [ViewExport(RegionName = "AccountRegion"), PartCreationPolicy(CreationPolicy.Shared)]
    public partial class AccountUserControl : UserControl
    {
        /// <summary>
        /// Single view model used as DataContext; every handler reads and writes this instance, so
        /// values loaded on open stay visible until the next load overwrites them.
        /// </summary>
        private AccountViewModel accountVM;
        public AccountUserControl() 
        {
            InitializeComponent();
            accountVM = new AccountViewModel();
            this.DataContext = accountVM;
            // Hands the key and secret text controls to the view model so it can read or set their
            // contents directly rather than only through bindings.
            accountVM.TxtKey = txtKey;
            accountVM.TxtSecret = txtSecret;         
        }

        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            // Closing the popup raises pop_Closed, which unchecks the toggle and saves parameters.
            pop.IsOpen = false;
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 获取授权
        /// </summary>
        private void GetLicenseInfo()
        {

            // Runs on a pool thread so the two remote queries do not block the UI; the view model
            // properties are assigned from that thread.
            Task.Factory.StartNew(() =>
            {
                accountVM.MsgInfoVisible = Visibility.Collapsed;
                accountVM.GridPaymentVisible = Visibility.Visible;
                LicenseBase.LicenseKey licenseKey = BaseWcfDataLoader.Instance.GetLicenseInfo();
                accountVM.PermissiveDetailVisible = Visibility.Visible;
                // A null license leaves the previous days and status text in place.
                if (licenseKey != null)
                {
                    accountVM.ProgramPermissionVM.RemainPermissionDays = licenseKey.Validays;
                    accountVM.ProgramPermissionVM.PermissionString = licenseKey.LicenseStatus;
                }
                var priceEntity = BaseWcfDataLoader.Instance.GetLicensePrice();
                // A null price result leaves AvailableAmount, ObliAmount and LicenseState at their
                // earlier values, so the check below then uses the old ObliAmount.
                if (priceEntity != null)
                {
                    accountVM.AvailableAmount = priceEntity.gbalance;
                    accountVM.ObliAmount = priceEntity.gprice;
                    accountVM.LicenseState = priceEntity.gstate;
                }
                // Payment controls appear only when an amount is owed: ObliAmount 12.5 shows both
                // panels, while 0 or a negative amount hides them.
                if (accountVM.ObliAmount > 0)
                {
                    accountVM.PaymentDetailVisible = Visibility.Visible;
                    accountVM.PaymentVisible = Visibility.Visible;
                }
                else
                {
                    accountVM.PaymentDetailVisible = Visibility.Collapsed;
                    accountVM.PaymentVisible = Visibility.Collapsed;
                }
                // Sent after the view model is updated so that subscribers refresh from the new
                // license state.
                RefreshAuthorEvent.Instance.Publish("");

            });

        }

        private void GetCompanyCarBean()
        {
            Task.Factory.StartNew(() =>
            {
                var qcarbeanlist = BaseWcfDataLoader.Instance.QueryCompanyCarBean();
                if (qcarbeanlist != null)
                {
                    // Uses only the first entry of the result; an empty list gives null through
                    // FirstOrDefault and the null-conditional access.
                    accountVM.CarBeanAmount = qcarbeanlist.FirstOrDefault()?.CarBeanAmount;
                }
            });
        }

        /// <summary>
        /// Each opening reloads everything: the license and bean queries run as their own tasks,
        /// the three view model queries are called directly on the UI thread, and the local
        /// settings below are copied on another task.
        /// </summary>
        private void pop_Opened(object sender, EventArgs e)
        {
            GetLicenseInfo();

            GetCompanyCarBean();

            accountVM.QueryCurrentCompanyProfitInfo();
            accountVM.GetEnquiryClientParameter();
            accountVM.GetThirdAccessInfo();

            Task.Factory.StartNew(() =>
            {
                try
                {
                    accountVM.MsgInfo = string.Empty;
                    accountVM.EnqueryMessageShowDuration = CommonGlobal.Instance.EnqueryMessageShowDuration;
                    accountVM.QuoteMessageShowDuration = CommonGlobal.Instance.QuoteMessageShowDuration;

                    accountVM.EnqueryVoiceOpen = CommonGlobal.Instance.EnqueryVoiceOpen;
                    // Each Open/Close pair is kept complementary, one flag the negation of the
                    // other, presumably to drive paired radio-style controls.
                    accountVM.EnqueryVoiceClose = !accountVM.EnqueryVoiceOpen;

                    accountVM.QuoteVoiceOpen = CommonGlobal.Instance.QuoteVoiceOpen;
                    accountVM.QuoteVoiceClose = !accountVM.QuoteVoiceOpen;

                    accountVM.MsgVoiceOpen = CommonGlobal.Instance.NewMsgVoiceOpen;
                    accountVM.MsgVoiceClose = !accountVM.MsgVoiceOpen;

                    accountVM.StoreToken = CommonGlobal.Instance.IdentifierCode;
                    // The user management entry is shown only to the Boss and SubBoss roles; any
                    // other role value collapses it.
                    accountVM.UserManagerVisible = (CommonGlobal.Instance.UserRole == (int)UserRole.Boss ||
                        CommonGlobal.Instance.UserRole == (int)UserRole.SubBoss) ? Visibility.Visible : Visibility.Collapsed;

                    FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.ResourceAssembly.Location);

                    accountVM.ProductVersion = Infrastructure.Utils.ZalvaVelBase.GetAppCurrentVersion();
                    accountVM.CopyRight = info.LegalCopyright;
                    accountVM.GetDimensionalCode();
                }
                catch (Exception ex)
                { }
            });


        }

        /// <summary>
        /// Unchecking the toggle lets the next check raise Checked again and reopen the popup; the
        /// result and validation panels are hidden so that a reopened popup does not show the
        /// previous outcome.
        /// </summary>
        private void pop_Closed(object sender, EventArgs e)
        {
            ck.IsChecked = false;
            accountVM.FaileVisible = Visibility.Collapsed;
            accountVM.SuccessfulVisible = Visibility.Collapsed;
            accountVM.ValidateVisible = Visibility.Collapsed;
            // Persists whatever settings the user changed in the popup, such as the durations and
            // voice switches, each time it closes.
            accountVM.SaveCommonParameter();
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        private void btnPassword_Click(object sender, RoutedEventArgs e)
        {
            UpdatePwdUserControl us = new UpdatePwdUserControl();
            var vm = us.DataContext as UpdatePwdViewModel;
            // The first callback runs when the dialog is confirmed; IsExcuteEnter is set false
            // first and becomes true only after a successful update, so every validation failure
            // leaves it false.
            PopWindow.Instance.Open(us, "修改密码", new Size(380, 250), () =>
            {

                PopWindow.Instance.IsExcuteEnter = false;
                if (string.IsNullOrWhiteSpace(vm.Pwd1))
                {
                    TopMessage.Error("请输入当前密码");
                    return;
                }

                // Pwd2 is the new password and Pwd3 its confirmation; both must be non-blank
                // before they are compared.
                if (string.IsNullOrWhiteSpace(vm.Pwd2) || string.IsNullOrWhiteSpace(vm.Pwd3))
                {
                    TopMessage.Error("新密码不能为空");
                    return;
                }

                if (vm.Pwd2 != vm.Pwd3)
                {
                    TopMessage.Error("二次密码输入不一致");
                    return;
                }
                // Length is checked on the new password only, inclusive: 6 or 12 characters pass,
                // while 5 or 13 fail.
                if (vm.Pwd2.Length < 6 || vm.Pwd2.Length > 12)
                {
                    TopMessage.Error("密码长度为6-12");
                    return;
                }

                // Both the current and the new password are passed through Md5Helper.Encrypt
                // before being sent; the confirmation value is used only for the comparison.
                var pwd1 = Md5Helper.Encrypt(vm.Pwd1);
                var pwd2 = Md5Helper.Encrypt(vm.Pwd2);

                if (accountVM.UpdatePassword(pwd1, pwd2))
                {
                    // On success the account popup closes as well as the password dialog.
                    pop.IsOpen = false;
                    PopWindow.Instance.IsExcuteEnter = true;
                }
            }, () =>
            {
            });
        }

        /// <summary>
        /// 注销程序
        /// </summary>
        private void btnlogoff_Click(object sender, RoutedEventArgs e)
        {
            InfomationUserControl us = new InfomationUserControl("确定要注销程序吗?");

            // On confirmation the code logs out remotely, closes the embedded browser when one
            // exists, starts a fresh copy of the same executable with an argument, and then shuts
            // this instance down.
            PopWindow.Instance.Open(us, "询问", new Size(290, 72), () =>
            {
                BaseWcfDataLoader.Instance.LoginOut();
                // IsNotExistsCef true means no browser was initialised, so there is nothing to
                // close.
                if (!CommonGlobal.Instance.IsNotExistsCef)
                {
                    Browser.BrowserUtils.Instance.CloseCef();
                }
                Process p = new Process();
                p.StartInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.Arguments = "restar";
                p.Start();

                // Shutdown comes after Start so the new process is already launched when this one
                // exits.
                Application.Current.Shutdown();
            }, () =>
            {

            });
        }

        private void pw1_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 拷贝许可文件
        /// </summary>
        private void bnLicenseCopy_Click(object sender, RoutedEventArgs e)
        {
            LicenseCopyRightService.GetInstance().RunLicenseCopyRight();
        }

        private void btnPermissiveDetails_Click(object sender, RoutedEventArgs e)
        {
            // Passes the values last loaded by GetLicenseInfo; before the first load they are the
            // view model defaults.
            LicenceWindow dialog = new LicenceWindow(accountVM.ProgramPermissionVM.RemainPermissionDays, accountVM.LicenseState);
            dialog.ShowInTaskbar = false;
            dialog.Owner = Application.Current.MainWindow;
            dialog.Width = 500;
            dialog.Height = 450;
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dialog.ShowDialog();
        }

        private void btnPaymentDetails_Click(object sender, RoutedEventArgs e)
        {
            // The owed amount shown is the one from the last price query.
            BillDetailWindow dialog = new BillDetailWindow(accountVM.ObliAmount);
            dialog.ShowInTaskbar = false;
            dialog.Owner = Application.Current.MainWindow;
            dialog.Width = 500;
            dialog.Height = 450;
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dialog.ShowDialog();
        }

        private void btnPayment_Click(object sender, RoutedEventArgs e)
        {
            PayChooseWindow payChooseWindow = new PayChooseWindow(accountVM.ObliAmount);
            payChooseWindow.ShowInTaskbar = false;
            payChooseWindow.Owner = Application.Current.MainWindow;
            payChooseWindow.Width = 580;
            payChooseWindow.Height = 320;
            payChooseWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            bool? result = payChooseWindow.ShowDialog();
            // The payment window opens only when the chooser returns true; cancelling or closing
            // it ends the flow.
            if (result == true)
            {
                var payChooseVm = payChooseWindow.DataContext as PayChooseViewModel;
                if (payChooseVm != null)
                {
                    // Payment style is encoded as 0 for WeChat Pay and 1 for any other choice in
                    // the chooser.
                    int paystyle = payChooseVm.WxPay ? 0 : 1;
                    PaymentWindow payWindow = new PaymentWindow(payChooseVm.TotalMoney,payChooseVm.DiscountMoney, paystyle, payChooseVm.DisscountBusinessNo);
                    payWindow.ShowInTaskbar = false;
                    payWindow.Owner = Application.Current.MainWindow;
                    payWindow.Width = 520;
                    payWindow.Height = 480;
                    payWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    payWindow.ShowDialog();
                }
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            pop.IsOpen = true;
        }


        private void btnUserManager_Click(object sender, RoutedEventArgs e)
        {
            UserManagerWindow us = new UserManagerWindow();
            // Scales the window's designed size by the ratio of the current window size to a 1600
            // by 900 reference; a WindowHeight of 1800 gives a factor of 2 and doubles the height.
            us.Height = CommonBase.WindowHeight / 900 * us.Height;
            us.Width = CommonBase.WindowWidth / 1600 * us.Width;
            us.ShowInTaskbar = false;
            us.Owner = Application.Current.MainWindow;
            us.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            us.ShowDialog();
        }

        /// <summary>
        /// Returns true only when the shop is linked and the remote reply says the current user is
        /// an admin; each other outcome returns false, with a message shown for a missing link or a
        /// non-"1" status.
        /// </summary>
        private bool CheckZalvavelBean()
        {
            var ret = BaseWcfDataLoader.Instance.AllianceUseIsShopAdmin();
            if (ret == null)
            {
                TopMessage.Warn("当前店铺未被车豆空间账户关联，请先关联");
                return false;
            }
            else
            {
                if (ret.Status == "1")
                {
                    bool isAdmin = false;
                    // Content is turned into text and parsed as a boolean; text that does not
                    // parse leaves isAdmin false, and the dynamic cast makes the call bind at run
                    // time.
                    bool.TryParse((dynamic)ret.Content.ToString(), out isAdmin);
                    if (!isAdmin)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    TopMessage.Error(ret.Message);
                    return false;
                }
            }           
        }
        private void btnApp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool isCanContinue = false;
                // When the admin check fails the user gets one chance to log in; the flow
                // continues only if the login window reports IsLogin.
                if (!CheckZalvavelBean())
                {
                    ZalvavelBeanUserLoginWindow window = new ZalvavelBeanUserLoginWindow();
                    window.Owner = Application.Current.MainWindow;
                    window.ShowInTaskbar = false;
                    window.ShowDialog();
                    isCanContinue = window.IsLogin;                    
                }
                else
                {
                    isCanContinue = true;
                }
                if (!isCanContinue)
                {
                    return;
                }
                // The payload is built and packed off the UI thread; the surrounding try covers
                // only the check and login steps, because this task runs after the handler has
                // returned.
                Task.Factory.StartNew(() =>
                {
                    // The JSON body is formatted without outer braces, since literal braces in a
                    // format string would need escaping; the braces are added on the next line,
                    // and the last three fields are always empty strings.
                    string str = string.Format("\"ProductCode\":\"{0}\",\"CompanyId\":\"{1}\",\"AreaCode\":\"{2}\",\"CompanyName\":\"{3}\",\"CompanyContact\":\"{4}\",\"CompanyPhone\":\"{5}\",\"Address\":\"{6}\",\"MainScope\":\"{7}\",\"ServiceAddress\":\"{8}\"",
                            CommonBase.GlobalProjectCode, CommonGlobal.Instance.CompnayId, CommonGlobal.Instance.AreaCode, CommonGlobal.Instance.CompanyName, Infrastructure.Global.Instance.LoginName, CommonGlobal.Instance.UserPhone, "", "", "");
                    str = "{" + str + "}";
                    // The JSON text is DES-encrypted using the date-based value from ZalvaVelBase
                    // and a fixed second argument, then compressed, and the compressed text is
                    // what the QR code window receives.
                    string newstr = Common.Views.Utils.DesUtils.DESEncrypt(str, Infrastructure.Utils.ZalvaVelBase.DESDateValue, "12345678");
                    string zipInfo = ZipHelper.StrZip(newstr); 

                    // The window must be created on the UI thread, so it is built through the
                    // dispatcher; Invoke blocks the task until the dialog closes.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Window w = new RelationQRCodeWindow(zipInfo);
                        w.Owner = Application.Current.MainWindow;
                        w.ShowInTaskbar = false;
                        w.ShowDialog();

                    });
                });
            }
            catch (Exception ex)
            {
                Logger.Error("App接入", ex);
                TopMessage.Error(ex.Message);
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Disables refresh while the license is reloaded and re-enables it after a fixed
            // cooldown, so repeated clicks cannot queue many queries.
            accountVM.RefreshIsEnabled = false;
            GetLicenseInfo();
            Task.Factory.StartNew(() =>
            {
                var i = 0;
                // The loop sleeps for i = 0 to 4, which is five one-second sleeps, about 5 seconds
                // before the button returns; the cooldown does not wait for the license query to
                // finish.
                while (i++ < 5)
                {
                    Thread.Sleep(1000);
                }
                accountVM.RefreshIsEnabled = true;
            });


        }

        private void btnCashOut_Click(object sender, RoutedEventArgs e)
        {
            ShowMiniCode();
        }

        private void btnCheDoutDetails_Click(object sender, RoutedEventArgs e)
        {
            CarBeansFlowsDetailWindow ser = new CarBeansFlowsDetailWindow();
            ser.ShowInTaskbar = false;
            ser.Owner = Application.Current.MainWindow;
            // Same 1600 by 900 reference scaling as the user manager window.
            ser.Height = CommonBase.WindowHeight / 900 * ser.Height;
            ser.Width = CommonBase.WindowWidth / 1600 * ser.Width;
            ser.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ser.ShowDialog();
        }

        private void btnRecharge_Click(object sender, RoutedEventArgs e)
        {
            CarBeanSaleWindow window = new CarBeanSaleWindow();
            var vm = window.DataContext as CarBeanSaleViewModel;
            window.ShowInTaskbar = false;
            window.Owner = Application.Current.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var result = window.ShowDialog();
            // Payment continues only on a true dialog result and uses the package, price, payment
            // number and QR URL the sale dialog left in its view model.
            if (result == true)
            {
                var isWxPay = vm.WxPay;
                // Uses the same encoding as the license payment flow: 0 for WeChat Pay and 1
                // otherwise.
                int paystyle = isWxPay ? 0 : 1;
                 CarBeanPaymentWindow payWindow = new CarBeanPaymentWindow(vm.CurCarBean.ComboName, vm.CurCarBean.SalePrice, paystyle, vm.PayNo, vm.PayQRcodeUrl);
                payWindow.ShowInTaskbar = false;
                payWindow.Owner = Application.Current.MainWindow;
                payWindow.Width = 520;
                payWindow.Height = 480;
                payWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                payWindow.ShowDialog();
            }
        }

        private void ShowMiniCode()
        {
            // Shows the mini-program code overlay before the code is requested; a click on the
            // overlay border hides it again.
            accountVM.XcxCodeVisibility = Visibility.Visible;
            accountVM.GetMiniCode();
        }

        private void btnRecommend_Click(object sender, RoutedEventArgs e)
        {
            // New users get the mini-program code instead of the recommendation view, and the
            // popup stays open.
            if (accountVM.IsNewUser)
            {
                ShowMiniCode();
                return;
            }
            // Subscribers receive the bonus model to show the recommendation view, and the popup
            // closes so it does not cover that view.
            RecommendEvent.Instance.Publish(accountVM.BonusModel);
            pop.IsOpen = false;
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            accountVM.XcxCodeVisibility = Visibility.Collapsed;
        }

        private void btnSetting_Click(object sender, RoutedEventArgs e)
        {
            InquiringSettingUC us = new InquiringSettingUC();
            var vm = us.DataContext as InquiringSettingViewModel;
            // IsExcuteEnter starts true and is reset to false only when saving fails, so the
            // editor ends with it false on failure and true on success.
            PopWindow.Instance.Open(us, "询货配置", new Size(500, 420), () =>
            {
                PopWindow.Instance.IsExcuteEnter = true;
                if (!vm.SaveEnquiryClientParameter())
                {
                    PopWindow.Instance.IsExcuteEnter = false;
                    return;
                }
                TopMessage.Info("保存成功");
            }, () =>
            {
            });
        }
        /// <summary>
        /// 跳转到临时邀请码界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Nothing is published without a bonus model, so subscribers never get null from this
            // handler.
            if (accountVM.BonusModel == null)
            {
                return;
            }
            RecommendEvent.Instance.Publish(accountVM.BonusModel);
            pop.IsOpen = false;
        }

        private void btnQuoteSetting_Click(object sender, RoutedEventArgs e)
        {
            QuotationSettingUC us = new QuotationSettingUC();
            var vm = us.DataContext as QuotationSettingViewModel;
            PopWindow.Instance.Open(us, "报价配置", new Size(500, 500), () =>
            {
                PopWindow.Instance.IsExcuteEnter = true;

                // Same save pattern as the inquiry settings: success shows a confirmation and a
                // failed save leaves IsExcuteEnter false.
                if (!vm.SaveQuotationClientParameter())
                {
                    PopWindow.Instance.IsExcuteEnter = false;
                    return;
                }
                TopMessage.Info("保存成功");
            }, () =>
            {
            });
        }

        private void btnMinus_Click(object sender, RoutedEventArgs e)
        {
            // The inquiry display duration stops at 0; the guard keeps it from going negative.
            if (accountVM.EnqueryMessageShowDuration > 0)
            {
                accountVM.EnqueryMessageShowDuration--;
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The upper guard stops the increment from overflowing past int.MaxValue.
            if (accountVM.EnqueryMessageShowDuration < int.MaxValue)
            {
                accountVM.EnqueryMessageShowDuration++;
            }
        }

        /// <summary>
        /// Adjusts QuoteMessageShowDuration, whose lower bound is 1 rather than 0: at 1 a click
        /// does nothing, at 3 it becomes 2.
        /// </summary>
        private void btnEnquiryMinus_Click(object sender, RoutedEventArgs e)
        {
            if (accountVM.QuoteMessageShowDuration > 1)
            {
                accountVM.QuoteMessageShowDuration--;
            }
        }

        private void btnEnquiryAdd_Click(object sender, RoutedEventArgs e)
        {
            // Same overflow guard as the other increment handler, applied to the quote duration.
            if (accountVM.QuoteMessageShowDuration < int.MaxValue)
            {
                accountVM.QuoteMessageShowDuration++;
            }
        }

        private void btnCertification_Click(object sender, RoutedEventArgs e)
        {
            // The event is published before the popup closes, and its payload is an empty string.
            OpenSupplierCertification();
            pop.IsOpen = false;
        }
        public void OpenSupplierCertification()
        {
            OpenSupplierCertificationEvent.Instance.Publish("");
        }

        /// <summary>
        /// 维修店品牌编辑
        /// </summary>
        private void btnBrandEdit_Click(object sender, RoutedEventArgs e)
        {
            EditRepairBrandWindow us = new EditRepairBrandWindow();
            us.ShowInTaskbar = false;
            us.Owner = Application.Current.MainWindow;
            us.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // The brand list is queried again only when the editor returns true; cancelling keeps
            // the current list.
            bool? flag = us.ShowDialog();
            if (flag == true)
            {
                accountVM.QueryBrandList();
            }
        }
    }



}
