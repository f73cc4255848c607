/*
 * Code-behind for a scan-to-pay window. When the window loads, a background task either resumes
 * the existing pay sheet or creates a new one. It then requests a WeChat QR code (PayFlg 0) or an
 * Alipay QR code (other values) and passes the code URL to the view model. Every 5 seconds a timer
 * polls the state of vm.BillCode: PAYED swaps the QR image for a success image, and SUCCESS closes
 * the window. Work from these background threads reaches the UI through the global UIDispatcher.
 * On closing, the timer is disposed and an unpaid sheet is reset to BEGIN, unless the close is
 * cancelled.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Enum;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Infrastructure;
using ZalvaVel.SelfSale.ViewModel;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using System.ComponentModel;

namespace ZalvaVel.SelfSale.Views
{
    /// <summary>
    /// EpcPayWindow.xaml 的交互逻辑
    /// </summary>
    public partial class EpcPayWindow : CustomWindow
    {
        private EpcPayViewModel vm;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// 0 selects WeChat and payment type DIC006001; any other value selects Alipay and
        /// DIC006005.
        /// </summary>
        private int PayFlg;
        /// <summary>
        /// Once set, closing the window no longer resets the sheet to BEGIN. A resumed sheet in
        /// WAIT state also sets it.
        /// </summary>
        private bool IsPaySuccess;
        /// <summary>
        /// Set only by the SUCCESS poll, so that the closing handler lets the window close.
        /// </summary>
        private bool IsAutoClose;

        /// <summary>
        /// 打折业务审批单号
        /// </summary>
        public string DisscountBusinessNo { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="obliAmount"></param>
        public EpcPayWindow(decimal obliAmount, int payFlg, string disscountBusinessNo)
        {
            vm = new EpcPayViewModel(obliAmount, payFlg);
            InitializeComponent();
            this.DataContext = vm;
            PayFlg = payFlg;
            DisscountBusinessNo = disscountBusinessNo;
            // Esc runs Exit, which also goes through the closing confirmation.
            CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, Exit);
            timer = new System.Timers.Timer();
            // Setting Enabled and calling Start both start the timer, so polling begins in the
            // constructor. Ticks do nothing until a bill number is known.
            timer.Interval = 5000;
            timer.Enabled = true;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            timer.Start();
        }

        /// <summary>
        /// 查询扫码支付状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // BillCode stays empty until ShowWXPay or the resume path in the Loaded handler sets
            // it.
            if (!string.IsNullOrWhiteSpace(vm.BillCode))
            {
                // This service call runs on the timer thread. A new tick comes every 5 seconds
                // whether or not the previous call has returned.
                var result = BaseWcfDataLoader.Instance.GetPayState(vm.BillCode);
                if (result == PayStateEnum.PAYED.ToString())
                {
                    ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
                    {
                        imgCode.Visibility = Visibility.Collapsed;
                        imgSuccess.Visibility = Visibility.Visible;
                    }));
                    // The timer keeps polling after PAYED, so a later SUCCESS still closes the
                    // window.
                    IsPaySuccess = true;
                }
                else if (result == PayStateEnum.SUCCESS.ToString())
                {
                    ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
                    {
                        // IsAutoClose is set before Close so that the Closing handler does not
                        // cancel.
                        IsPaySuccess = true;
                        IsAutoClose = true;
                        Close();
                    }));
                }
            }
        }

        private void Exit()
        {
            // DialogResult false closes the window; CustomWindow_Closing still runs.
            DialogResult = false;
        }

        /// <summary>
        /// esc按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// 窗口加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The service calls run off the UI thread so the window stays responsive. ShowMsg and
            // ShowWXPay marshal their UI changes back to the dispatcher.
            Task.Factory.StartNew(() =>
                {
                    #region 检查是否存在已生成的未支付的支付单

                    var jsonPay = BaseWcfDataLoader.Instance.GetPayMaster();
                    // A non-null result is a pay sheet that already exists, and it is reused
                    // instead of creating a second one.
                    if (jsonPay != null)
                    {
                        // A sheet in WAIT state is already being paid. Its number is polled, but
                        // no QR code is requested, and IsPaySuccess keeps closing from resetting
                        // it. Any other status gets a fresh QR code for the same sheet.
                        if (jsonPay.Status == PayStateEnum.WAIT.ToString())
                        {
                            vm.BillCode = jsonPay.PayNo;
                            IsPaySuccess = true;
                            ShowMsg("此单正在支付中...");
                        }
                        else
                        {
                            ShowWXPay(jsonPay);
                        }
                        return;
                    }

                    #endregion

                    #region 创建付款单

                    // Fixed "0" values are sent for the numbers and status. The sheet returned by
                    // CreatePaySheet supplies the PayNo used from then on.
                    PayMasterExtend payMaster = new PayMasterExtend()
                    {
                        PayNo = "0",
                        PayedNo = "0",
                        Status = "0",
                        CreateUser = CommonGlobal.Instance.UserId,
                        PaymentType = PayFlg == 0 ? "DIC006001" : "DIC006005",
                        TotalMoney = vm.WebChatAmount.ToString(),
                        DisscountBusinessNo = DisscountBusinessNo
                    };
                    var payID = BaseWcfDataLoader.Instance.CreatePaySheet(payMaster);
                    // On null the window only shows the message. BillCode stays empty, so the
                    // timer never polls.
                    if (payID == null)
                    {
                        ShowMsg("生成支付单失败.");
                        return;
                    }
                    else
                    {
                        ShowWXPay(payID);
                    }
                    #endregion
                });
        }

        /// <summary>
        /// A string that does not parse gives 0. The result is rounded to 2 places with the default
        /// to-even midpoint rule, so "12.345" becomes 12.34 and "12.355" becomes 12.36.
        /// </summary>
        private Decimal StrToDecimal(string s)
        {
            Decimal i = default(Decimal);
            Decimal.TryParse(s, out i);
            return Math.Round(i, 2);
        }

        /// <summary>
        /// 显示扫码二维码
        /// </summary>
        /// <param name="pay"></param>
        private void ShowWXPay(PayMasterExtend pay)
        {
            // Once BillCode is set, timer polling starts. The amount is taken from the sheet, not
            // from the constructor argument.
            vm.BillCode = pay.PayNo;
            vm.WebChatAmount = StrToDecimal(pay.TotalMoney);
            ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
            {
                // Hides any earlier message before the QR request.
                border.Visibility = Visibility.Collapsed;
            }));
            // The request always describes one item with a fixed goods name and empty remark and
            // callback URLs. order_amount uses the amount just parsed from the sheet.
            VelviVioPaymentConditionJsonModel jsonCondition = new VelviVioPaymentConditionJsonModel
                {
                    user_id = CommonGlobal.Instance.UserId,
                    order_no = pay.PayNo,
                    goods_name = "EPC服务付费",
                    order_amount = vm.WebChatAmount.ToString(),
                    goods_num = "1",
                    remark = "",
                    notify_url = "",
                    return_url = "",
                    bs_type = "epc"
                };
            VelviVioPaymentRltJsonModel json = null;
            if (this.PayFlg == 0)
            {
                //微信扫码支付
                json = BaseWcfDataLoader.Instance.VelviVioWechatPaymentWeb(jsonCondition);
            }
            else
            {
                //支付宝扫码支付
                json = BaseWcfDataLoader.Instance.VelviVioAlipaymentWeb(jsonCondition);
            }
            // Any response other than code "000000", including null, shows the failure message
            // with no state reset.
            if (json != null && json.resp_code == "000000")
            {
                // A successful response carries the order as a JSON string in
                // sumpay_qrcode_pay_response; its code_url holds the QR content.
                VelviVioPaymentOrderJsonModel order = JsonConvert.DeserializeObject<VelviVioPaymentOrderJsonModel>(json.sumpay_qrcode_pay_response);
                if (order != null)
                {
                    if (!string.IsNullOrWhiteSpace(order.code_url))
                    {
                        vm.GetDimensionalCode(order.code_url);
                    }
                    else
                    {
                        ShowMsg("生成支付二维码失败");
                    }
                }
                else
                {
                    ShowMsg("生成支付二维码失败");
                    // Only when the payload does not deserialize is the sheet also reset to BEGIN.
                    // An empty code_url leaves its state unchanged, and in every failure branch
                    // BillCode stays set, so polling continues.
                    BaseWcfDataLoader.Instance.SetPayState(pay.PayNo, Epc.Models.Enum.PayStateEnum.BEGIN.ToString());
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
            ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
            {
                // ShowMsg can be called from any thread because it runs the update through the
                // dispatcher.
                border.Visibility = Visibility.Visible;
                txtMsg.Text = msg;
            }));
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomWindow_Closing(object sender, CancelEventArgs e)
        {
            InfomationUserControl ifUc = new InfomationUserControl("支付过程中请勿关闭此窗口,确定要关闭吗?");
            bool ok = true;
            // ok starts true, and only the second callback sets it to false. The window size is
            // 290 by 72.
            PopWindow.Instance.Open(ifUc, "询问", new System.Windows.Size(290, 72), () =>
            {
            }, () =>
            {
                ok = false;
            });
            // An automatic close after SUCCESS goes ahead whatever the answer.
            if (IsAutoClose || ok)
            {
                // Any failure while stopping the timer or resetting the state is ignored, so the
                // close still goes ahead.
                try
                {
                    if (timer != null)
                    {
                        // Stops polling before the window goes away.
                        timer.Close();
                        timer.Dispose();
                    }
                    // Returns an unpaid sheet to BEGIN. This is skipped after PAYED or SUCCESS,
                    // and for a sheet resumed in WAIT state.
                    if (!IsPaySuccess && !string.IsNullOrWhiteSpace(vm.BillCode))
                    {
                        BaseWcfDataLoader.Instance.SetPayState(vm.BillCode, Epc.Models.Enum.PayStateEnum.BEGIN.ToString());
                    }
                }
                catch (Exception)
                {

                }
            }
            else
            {
                // The window stays open and the timer keeps polling.
                e.Cancel = true;
            }
        }
    }
}
