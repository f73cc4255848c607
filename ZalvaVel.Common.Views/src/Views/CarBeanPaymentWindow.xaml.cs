/*
 * Shows a payment QR code and polls the server every five seconds until the order leaves the
 * unpaid state. The constructor stores the pay number and URL and starts a System.Timers.Timer,
 * whose Elapsed event runs off the UI thread, so every UI change goes through the UI dispatcher.
 * Loading sets BillCode on a background task, which lets polling begin, and builds the code image.
 * A completed payment swaps in the success image. Any other status that is not unpaid closes the
 * window, and IsPaySuccess lets closing skip the confirmation prompt.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Enum;
using ZalvaVel.Epc.Models.Models;
using System;
using System.ComponentModel;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ThoughtWorks.QRCode.Codec;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// CarBeanPaymentWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CarBeanPaymentWindow : CustomWindow
    {
        CarBeanPaymentViewModel vm;
        private System.Timers.Timer timer;

        private int PayFlg;
        private bool IsPaySuccess;
        private bool IsAutoClose;


        public CarBeanPaymentWindow(string itemName, decimal salePrice, int payFlg, string payNo, string url)
        {
            vm = new CarBeanPaymentViewModel(salePrice, payFlg);

            this.InitializeComponent();
            this.DataContext = vm;
            vm.ItemName = itemName;
            this.PayFlg = payFlg;
            this.PayNo = payNo;
            this.PayQRcodeUrl = url;
            // Esc sets DialogResult to false, which closes a window shown as a dialog and so
            // passes through the Closing handler.
            CommonBase.BindingHotKey(this, Configuration.Configuration.HotKeyEsc, Exit);

            timer = new System.Timers.Timer();
            this.timer.Interval = 5000; //执行间隔时间,单位为毫秒
            this.timer.Enabled = true;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            this.timer.Start();
        }

        public string PayNo { get; set; }
        public string PayQRcodeUrl { get; set; }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Polling is skipped until BillCode holds a real pay number; the placeholder text and
            // blank values both count as not yet generated.
            if (!string.IsNullOrWhiteSpace(vm.BillCode) && vm.BillCode != "未生成")
            {
                CarBeanPayStatusResult status = BaseWcfDataLoader.Instance.QueryPayOrderStatus(new CarBeanPayStatusCondition() { PayNo = vm.BillCode });
                if (status != null)
                {
                    // A completed payment keeps the window open and shows the success image; the
                    // timer is stopped so polling ends.
                    if (status.Status == ((int)CarBeansPayStatusEnum.支付完成).ToString())
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            imgCode.Visibility = System.Windows.Visibility.Collapsed;
                            imgSuccess.Visibility = System.Windows.Visibility.Visible;
                        }));
                        IsPaySuccess = true;
                        try
                        {
                            if (timer != null)
                            {
                                timer.Close();
                                timer.Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    else if (status.Status != ((int)CarBeansPayStatusEnum.未支付).ToString())
                    {
                        // Any status other than completed or unpaid ends the payment: the flags
                        // are set before Close so the Closing handler returns without prompting.
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                        {
                            IsPaySuccess = true;
                            IsAutoClose = true;
                            try
                            {
                                if (timer != null)
                                {
                                    timer.Close();
                                    timer.Dispose();
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                            this.Close();
                        }));
                    }
                }
            }
        }


        private void Exit()
        {
            this.DialogResult = false;
        }


        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            Exit();
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {

            // ShowWXPay runs on a background task, so its UI work goes through the dispatcher.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                ShowWXPay(PayNo, PayQRcodeUrl);
            });


        }

        private void ShowWXPay(string payNo, string url)
        {
            vm.BillCode = payNo;
            CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
            {
                border.Visibility = System.Windows.Visibility.Collapsed;
            }));
            vm.GetDimensionalCode(url);

        }

        /// <summary>
        /// Shows the message panel with the given text; ShowWXPay hides the same panel.
        /// </summary>
        private void ShowMsg(string msg)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
            {
                this.border.Visibility = Visibility.Visible;
                txtMsg.Text = msg;
            }));
        }

        private void CustomWindow_Closing(object sender, CancelEventArgs e)
        {
            if (IsPaySuccess)
            {
                return;
            }
            // Without a recorded success, the user is asked to confirm. flag starts true and only
            // the No action sets it false, so closing goes ahead unless No was chosen by the time
            // it is checked.
            InfomationUserControl infoView = new InfomationUserControl("支付过程中请勿关闭此窗口,确定要关闭吗?", 0);
            bool flag = true;
            Action noAction = () =>
            {
                flag = false;
            };
            PopWindow.Instance.Open(infoView, "询问", new Size(290, 72), () => { }, noAction, null, null, null, false);
            if (IsAutoClose || flag)
            {
                try
                {
                    if (timer != null)
                    {
                        timer.Close();
                        timer.Dispose();
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                // Cancelling keeps the window and its timer running, so polling continues.
                e.Cancel = true;
            }
        }
    }
}
