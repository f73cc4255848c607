/*
 * Shows a QR payment for an amount and watches it until it is paid, cancelled or abandoned. On
 * Loaded a background task either reuses the server's current pay master or creates a new pay
 * sheet, and ShowWXPay then asks the wechat or alipay call chosen by PayFlg for a QR code, which
 * the view model renders. A 5-second System.Timers.Timer polls GetPayState for vm.BillCode. It
 * shows the success image on 已支付, or closes the window on 支付取消. Closing asks for confirmation
 * unless IsPaySuccess is set, and a confirmed close marks an unpaid bill 已删除. Timer and task code
 * touches the UI only through the UIDispatcher stored by LoginWindow.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Epc.Main.ViewModel;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Enum;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Infrastructure;
using Newtonsoft.Json;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Threading;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// PaymentWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PaymentWindow : Controls.CustomWindow
    {
        private PaymentViewModel vm;
        private System.Timers.Timer timer;
        /// <summary>
        /// 0 selects the wechat call and payment type DIC006001; any other value selects the alipay
        /// call and DIC006005.
        /// </summary>
        private int PayFlg = 0;
        /// <summary>
        /// Once true, Closing returns at once with no prompt and no 已删除 update; it is set on paid,
        /// cancelled and already-uploaded bills.
        /// </summary>
        private bool IsPaySuccess = false;
        /// <summary>
        /// Set on cancel so Closing's check lets the close through.
        /// </summary>
        private bool IsAutoClose = false;
        public string DisscountBusinessNo { get; set; }

        public PaymentWindow(decimal obliAmount, decimal discount, int payFlg, string disscountBusinessNo)
        {
            vm = new PaymentViewModel(obliAmount, discount, payFlg);
            InitializeComponent();
            this.DataContext = vm;
            PayFlg = payFlg;
            DisscountBusinessNo = disscountBusinessNo;

            
            // Esc runs Exit, so it closes the dialog with DialogResult false through the same
            // Closing check.
            CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, Exit);


            // Elapsed fires on a thread-pool thread, so UI changes in timer_Elapsed go through the
            // dispatcher. The timer starts before Loaded creates a bill, and ticks do nothing
            // until BillCode is set.
            timer = new System.Timers.Timer();
            timer.Interval = 5000;
            timer.Enabled = true;
            timer.Elapsed += timer_Elapsed;
            timer.Start();
        }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Skips polling while no bill number exists, including while BillCode is still "未生成".
            if (!string.IsNullOrWhiteSpace(vm.BillCode) && vm.BillCode != "未生成")
            {
                string state = BaseWcfDataLoader.Instance.GetPayState(vm.BillCode);

                if (state == PayStateEnum.已支付.ToString())
                {
                    ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() => {
                        imgCode.Visibility = Visibility.Collapsed;
                        imgSuccess.Visibility = Visibility.Visible;
                    }));

                    // Disposing the timer stops further polling, but the window stays open showing
                    // the success image.
                    IsPaySuccess = true;

                    try
                    {
                        if (timer != null)
                        {
                            timer.Close();
                            timer.Dispose();
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                else if (state == PayStateEnum.支付取消.ToString())
                {
                    ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() => {
                        // Flags are set on the UI thread before Close so the Closing handler sees
                        // IsPaySuccess and returns without prompting.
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
                        catch (Exception)
                        {

                        }

                        this.Close();
                    }));
                }
            }
        }

        private void Exit()
        {
            DialogResult = false;
        }

        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            Exit();
        }


        #region Window_Load/Close		

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Server calls run off the UI thread; only ShowMsg and ShowWXPay touch controls, via
            // the dispatcher.
            Task.Factory.StartNew(() =>
            {
                PayMasterExtend currentPay = BaseWcfDataLoader.Instance.GetPayMaster();

                if (currentPay != null)
                {
                    // A bill already in 已上传 is not shown again: its number is kept for polling and
                    // the window is treated as paid so it can close freely.
                    if (currentPay.Status == PayStateEnum.已上传.ToString())
                    {
                        vm.BillCode = currentPay.PayNo;
                        IsPaySuccess = true;
                        ShowMsg("此单正在支付中...");
                        return;
                    }
                    else
                    {
                        ShowWXPay(currentPay);
                        return;
                    }
                }



                // PayNo, PayedNo and Status are sent as "0"; the bill number used from here on
                // comes from the returned sheet.
                PayMasterExtend pay = new PayMasterExtend();
                pay.PayNo = "0";
                pay.PayedNo = "0";
                pay.Status = "0";
                pay.CreateUser = CommonGlobal.Instance.UserId;
                pay.PaymentType = PayFlg == 0 ? "DIC006001" : "DIC006005";
                pay.TotalMoney = vm.WebChatAmount.ToString();
                pay.DisscountBusinessNo = this.DisscountBusinessNo;

                PayMasterExtend newPay = BaseWcfDataLoader.Instance.CreatePaySheet(pay);

                if (newPay == null)
                {
                    ShowMsg("生成支付单失败.");
                    return;
                }

                ShowWXPay(newPay);
            });
        }

        /// <summary>
        /// Unparsable text gives 0, and the result is rounded to two places with banker's rounding,
        /// e.g. "12.345" becomes 12.34.
        /// </summary>
        private decimal StrToDecimal(string s)
        {
            decimal d = 0;
            decimal.TryParse(s, out d);

            return Math.Round(d,2);
        }

        /// <summary>
        /// 显示微信支付二维码
        /// </summary>
        /// <param name="pay"></param>
        private void ShowWXPay(PayMasterExtend pay)
        {
            // Values come from the server sheet, so a reused bill shows its own amount rather than
            // the one passed to the constructor.
            vm.BillCode = pay.PayNo;
            vm.WebChatAmount =  StrToDecimal(pay.TotalMoney);

            ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() => {
                border.Visibility = Visibility.Collapsed;
            }));

            VelviVioPaymentConditionJsonModel jsCondition = new VelviVioPaymentConditionJsonModel();
            jsCondition.user_id = CommonGlobal.Instance.UserId;
            jsCondition.order_no = pay.PayNo;
            jsCondition.goods_name = "EPC服务付费";
            jsCondition.order_amount = vm.WebChatAmount.ToString();
            jsCondition.goods_num = "1";
            jsCondition.remark = "";
            jsCondition.notify_url = "";
            jsCondition.return_url = "";
            jsCondition.bs_type = "epc";

            VelviVioPaymentRltJsonModel jsPayRlt = null;
            if (PayFlg == 0)
            {
                jsPayRlt = BaseWcfDataLoader.Instance.VelviVioWechatPaymentWeb(jsCondition);
            }
            else
            {
                jsPayRlt = BaseWcfDataLoader.Instance.VelviVioAlipaymentWeb(jsCondition);
            }
            

            // Only resp_code "000000" counts as success. Any other response shows the failure
            // message with no QR code.
            if (jsPayRlt != null && jsPayRlt.resp_code == "000000")
            {
                VelviVioPaymentOrderJsonModel jsOrder = JsonConvert.DeserializeObject<VelviVioPaymentOrderJsonModel>(jsPayRlt.sumpay_qrcode_pay_response);

                if (jsOrder != null)
                {
                    if(!string.IsNullOrWhiteSpace(jsOrder.code_url))
                    {
                        // Hands the URL to the view model, which builds the QR image.
                        vm.GetDimensionalCode(jsOrder.code_url);
                    }
                    else
                    {
                        ShowMsg("生成支付二维码失败");
                    }
                }
                else
                {
                    ShowMsg("生成支付二维码失败");

                    // Only this failure branch marks the bill 已删除 on the server; the other
                    // failures leave it in place.
                    BaseWcfDataLoader.Instance.SetPayState(pay.PayNo, PayStateEnum.已删除.ToString());
                }

            }
            else
            {
                ShowMsg("生成支付二维码失败");
            }
        }



        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="msg"></param>
        private void ShowMsg(string msg)
        {
            ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() => {
                border.Visibility = Visibility.Visible;
                txtMsg.Text = msg;
            }));
        }


        /// <summary>
        /// Prompts before closing an unpaid payment. bResult starts true and is cleared only by the
        /// second callback passed to Open; the close goes ahead when IsAutoClose or bResult is
        /// true.
        /// </summary>
        private void CustomWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (IsPaySuccess)
            {
                return;
            }

            var uc = new Common.Views.Views.InfomationUserControl("支付过程中请勿关闭此窗口,确定要关闭吗?", 0);
            bool bResult = true;
            Common.Views.Views.PopWindow.Instance.Open(uc, "询问", new System.Windows.Size(290, 72)
                    , new Action(delegate
                    {
                        return;
                    })
                    , delegate
                    {
                        bResult = false;
                    });

            if (IsAutoClose || bResult)
            {
                try
                {
                    if (timer != null)
                    {
                        timer.Close();
                        timer.Dispose();
                    }

                    // An abandoned unpaid bill is marked 已删除, and any exception is swallowed so
                    // the window still closes.
                    if (!IsPaySuccess)
                    {
                        if(!string.IsNullOrWhiteSpace(vm.BillCode))
                        {
                            BaseWcfDataLoader.Instance.SetPayState(vm.BillCode, PayStateEnum.已删除.ToString());
                        } 
                    }
                }
                catch (Exception)
                {

                }
            }
            else
            {
                // Cancelling keeps the window open, and the timer keeps polling.
                e.Cancel = true;
            }
        }
        #endregion
    }
}
