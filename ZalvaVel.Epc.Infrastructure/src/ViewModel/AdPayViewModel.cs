/*
 * Runs the QR-code payment flow for an ad purchase. The caller supplies the amount, the sale
 * number and an optional pay number through SetPayOrder. ShowCode then runs on a background task:
 * it gets a pay number if none is set, registers the pay order, requests a WeChat payment and
 * renders the returned code URL as a QR image. Once the image is shown, CodeStar starts two
 * timers: a one-second countdown that hides the code when it expires, and a three-second poll of
 * the payment state that switches the view to success. ReGetCode clears the pay number to restart
 * the flow, and StopTimer halts both timers.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Epc.Models;
using ZalvaVel.WCFProxy.SelviRio;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZalvaVel.SelviRio.WCFProxy.Models;
using System.Linq;
using ThoughtWorks.QRCode.Codec;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    /// <summary>
    /// 广告购买
    /// </summary>
    public class AdPayViewModel : NotificationObject
    {
        /// <summary>
        /// Remaining seconds of the countdown. It starts at EpcGlobal.Instance.ExpiredSec and is
        /// set back to that value when the code expires.
        /// </summary>
        int Sec = 0;
        /// <summary>
        /// One-second countdown timer. It is a System.Timers.Timer, so Elapsed runs on a
        /// thread-pool thread and the bound properties are raised from there.
        /// </summary>
        private Timer timer = new Timer();
        /// <summary>
        /// Three-second poll of the payment state for BillCode.
        /// </summary>
        private Timer timerState = new Timer();

        private DateTime _NowDateTime = DateTime.Now;
        ImageSource _DisplayImage;
        int validSeconds;
        private string itemName = "广告购买";
        private Visibility codeValidVisible = Visibility.Collapsed;
        private Visibility msgInfoVisible = Visibility.Collapsed;
        private string msgInfo;
        private Visibility btnCodeVasible = Visibility.Collapsed;
        private Visibility imageCodeVisible;
        private Visibility imageSuccessVisible = Visibility.Collapsed;
        private decimal webChatAmount;
        /// <summary>
        /// Pay number. An empty value means ShowCode must request a new one before it creates the
        /// pay order.
        /// </summary>
        private string _BillCode = "";
        public AdPayViewModel()
        {
            // The handlers are attached here, but neither timer starts until CodeStar runs after a
            // QR image is displayed.
            Sec = EpcGlobal.Instance.ExpiredSec;
            this.ShowCodeCmd = new DelegateCommand(ReGetCode);
            timer.Interval = 1000;
            timer.Elapsed += timer_Elapsed;

            timerState.Interval = 3000;
            timerState.Elapsed += timerState_Elapsed;
        }
        void timerState_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Queries the payment state for the current BillCode on each tick. Any state other
            // than the one tested keeps polling.
            var state = DataLoader.GetAdPayState(BillCode);
            if (state != null && state == "DIC009005")//成功
            {
                // Both timers stop, so a later countdown tick cannot put the expiry message over
                // the success view. IsSucceed 1 marks the purchase as paid.
                timerState.Stop();
                timer.Stop();
                ImageCodeVisible = System.Windows.Visibility.Collapsed;
                ImageSuccessVisible = System.Windows.Visibility.Visible;
                this.MsgInfo = string.Empty;
                MsgInfoVisible = System.Windows.Visibility.Collapsed;
                BtnCodeVasible = System.Windows.Visibility.Collapsed;
                CodeValidVisible = System.Windows.Visibility.Collapsed;
                IsSucceed = 1;
                try
                {
                    // Reports the new state back to the service. A failure here is swallowed, so
                    // the success view stays in place.
                    DataLoader.ChangeAdPayState(BillCode, "DIC004005", state);
                }
                catch (Exception)
                {

                }

            }
        }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            ValidSeconds = Sec;
            // ValidSeconds shows the value before the decrement, and the postfix test compares
            // that old value. With ExpiredSec 60, CodeStar's direct call shows 60 and leaves 59,
            // and each tick shows one less. The tick that finds Sec at -1 stops the timer, resets
            // Sec and ValidSeconds to 60, and swaps the code for the expiry message and the re-get
            // button.
            if (Sec-- == -1)
            {
                timer.Stop();
                ValidSeconds = Sec = EpcGlobal.Instance.ExpiredSec;
                CodeValidVisible = Visibility.Collapsed;
                this.MsgInfoVisible = Visibility.Visible;
                this.MsgInfo = "二维码已过期,请重新获取二维码";
                this.BtnCodeVasible = Visibility.Visible;

            }
        }
        public ImageSource DisplayImage
        {
            get { return _DisplayImage; }
            set { _DisplayImage = value; RaisePropertyChanged("DisplayImage"); }
        }
        public DateTime NowDateTime
        {
            get { return _NowDateTime; }
            set { _NowDateTime = value; RaisePropertyChanged("NowDateTime"); }
        }
        public int ValidSeconds
        {
            get { return validSeconds; }
            set
            {
                validSeconds = value;
                RaisePropertyChanged("ValidSeconds");
            }
        }
        /// <summary>
        /// 1 after payment succeeds or when the sale order turns out to be already paid, -2 when
        /// the sale order was revoked, otherwise 0. The setter is private, so only this class
        /// changes it.
        /// </summary>
        public int IsSucceed { get; private set; }
        public string ItemName
        {
            get { return itemName; }
            set
            {
                itemName = value;
                RaisePropertyChanged("ItemName");
            }
        }
        public Visibility CodeValidVisible
        {
            get { return codeValidVisible; }
            set
            {
                codeValidVisible = value;
                RaisePropertyChanged("CodeValidVisible");
            }
        }
        public Visibility MsgInfoVisible
        {
            get { return msgInfoVisible; }
            set
            {
                msgInfoVisible = value;
                RaisePropertyChanged("MsgInfoVisible");
            }
        }
        public string MsgInfo
        {
            get { return msgInfo; }
            set
            {
                msgInfo = value;
                RaisePropertyChanged("MsgInfo");
            }
        }
        public Visibility BtnCodeVasible
        {
            get { return btnCodeVasible; }
            set
            {
                btnCodeVasible = value;
                RaisePropertyChanged("BtnCodeVasible");
            }
        }
        public Visibility ImageCodeVisible
        {
            get { return imageCodeVisible; }
            set
            {
                imageCodeVisible = value;
                RaisePropertyChanged("ImageCodeVisible");
            }
        }
        public Visibility ImageSuccessVisible
        {
            get { return imageSuccessVisible; }
            set
            {
                imageSuccessVisible = value;
                RaisePropertyChanged("ImageSuccessVisible");
            }
        }
        public ICommand ShowCodeCmd
        {
            get;
            set;
        }
        /// <summary>
        /// Releases the GDI handle that BitmapToImageSource gets from Bitmap.GetHbitmap.
        /// SetLastError lets Win32Exception pick up the error code.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// 创建支付单
        /// </summary>
        /// <param name="payNo">支付单号</param>
        /// <param name="saleNo"></param>
        /// <param name="totalPrice">折扣金额</param>
        /// <returns></returns>
        public bool CreateADPayOrder(string payNo, string saleNo,decimal totalPrice)
        {
            try
            {
                // Builds a one-line pay order whose single item and total both carry totalPrice,
                // stamps it with company, area, project and user from the globals, and sends it
                // through the WCF loader. Only the result code tested below counts as success. Any
                // other code, or an exception (which is logged), returns false.
                List<ZalvaVel.SelviRio.WCFProxy.Models.ADPayItemModel> list = new List<ADPayItemModel>();
                list.Add(new ADPayItemModel() { PayNo = payNo, SaleNo = saleNo, Money = totalPrice.ToString() });
                ZalvaVel.SelviRio.WCFProxy.Models.ADPayMasterModel model = new ADPayMasterModel()
                {
                    PayNo = payNo,
                    PaymentType = "DIC006001",
                    TotalMoney = totalPrice.ToString(),
                    ClientCode = CommonGlobal.Instance.CompnayId,
                    AreaCode = CommonGlobal.Instance.AreaCode,
                    ProjectCode = CommonBase.GlobalProjectCode,
                    CreateUser = CommonGlobal.Instance.UserId
                };
                if (ZalvaVel.SelviRio.WCFProxy.WcfDataLoader.Instance.CreateADPayOrder(list.ToArray(), model).ResultCode == "100001")
                {
                    return true;
                }
                    
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("向License服务端写支付单信息时异常", ex);
            }
            return false;
        }

        public void ShowCode()
        {
            // The whole flow runs off the UI thread because each step is a blocking service call.
            // Results reach the view only through property change notifications.
            Task.Factory.StartNew(() =>
            {
                // A pay number given through SetPayOrder is reused. Only an empty one triggers a
                // request for a new number tied to SaleNo.
                if (string.IsNullOrEmpty(this.BillCode))
                {
                    var model = DataLoader.ReCreateSalePayNo(SaleNo);
                    // A positive Result is success. Null or -2 reports failure. -3 means the sale
                    // order is already settled: OrderStatus then decides between paid (IsSucceed
                    // 1) and revoked (IsSucceed -2), and both timers stop. Any other non-positive
                    // Result returns without changing the message.
                    if (model != null && model.Result > 0)
                    {
                        this.BillCode = model.PayNo;
                    }
                    else
                    {
                        if (model == null || model.Result == -2)
                        {
                            this.MsgInfo = "生成支付单号失败";
                        }
                        else if (model.Result == -3)//销售单已被支付
                        {
                            if (model.OrderStatus == "DIC001010")
                            {
                                this.MsgInfo = "销售单已经被支付,请关闭该支付窗口";
                                IsSucceed = 1;
                            }
                            else
                            {
                                this.MsgInfo = "销售单已经被撤销，请关闭该支付窗口";
                                IsSucceed = -2;
                            }
                            timerState.Stop();
                            timer.Stop();
                        }
                        return;
                    }
                }
                this.MsgInfo = "正在生成支付单...";
                // The order has to be registered before the payment request, which refers to it by
                // BillCode. If registration fails, no QR request is made.
                if (!CreateADPayOrder(BillCode, SaleNo, WebChatAmount))
                {
                    this.MsgInfo = "生成支付单失败";
                    return;
                }
                this.MsgInfo = "正在生成支付二维码...";
                // The payment request carries BillCode as the order number and WebChatAmount as
                // the amount. The remark and URL fields are sent as empty strings.
                var conModel = new VelviVioPaymentConditionJsonModel()
                {
                    user_id = CommonGlobal.Instance.UserId,
                    order_no = BillCode,
                    goods_name = "广告购买",
                    order_amount = WebChatAmount.ToString(),
                    goods_num = "1",
                    remark = "",
                    notify_url = "",
                    return_url = "",
                    bs_type = "epc"
                };
                var rltModel = BaseWcfDataLoader.Instance.VelviVioWechatPaymentWeb(conModel);
                // A response code of 000000 is success. The payload then holds a nested JSON
                // string, and its code_url is what gets encoded into the QR image. Every failure
                // path goes through ShowMsg, which also hides the countdown.
                if (rltModel != null && rltModel.resp_code == "000000")
                {
                    var payModel = JsonConvert.DeserializeObject<VelviVioPaymentOrderJsonModel>(rltModel.sumpay_qrcode_pay_response);
                    if (payModel != null)
                    {
                        if (!string.IsNullOrWhiteSpace(payModel.code_url))
                        {
                            GetDimensionalCode(payModel.code_url);
                        }
                        else
                        {
                            ShowMsg("生成支付二维码失败");
                        }
                    }
                    else
                        ShowMsg("生成支付二维码失败");
                }
                else
                    ShowMsg("生成支付二维码失败");
            });
        }
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="ALink"></param>
        public void GetDimensionalCode(string ALink)
        {
            // Encodes the link as a QR bitmap at 8 pixels per module with byte mode and level M
            // error correction. On success it shows the image and starts the timers. Errors are
            // only logged, so the view keeps its last message.
            Bitmap bmp = null;
            try
            {
                //1. 实例化二维码生成类
                QRCodeEncoder qrEncoder = new QRCodeEncoder();
                //2. 设置二维码的宽度和高度
                ///<summary>
                /// 设置编码测量值 Auto:自动设置；Numeric:数字类型；AlphaNumeric:数字英文混合类型；Byte：任意字符类型;Kanji：汉字
                /// </summary>
                qrEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                ///<summary>
                /// 大小设置
                /// </summary>
                qrEncoder.QRCodeScale = 8;
                ///<summary>
                /// 属性设置范围(1--40)
                /// </summary>
                qrEncoder.QRCodeVersion = 0;
                ///<summary>
                /// 设置校正错误水平
                /// </summary>
                qrEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                //3. 使用指定的设置编码指定的字符串
                bmp = qrEncoder.Encode(ALink);
                if (bmp != null)
                {
                    // The ImageSource is created inside the dispatcher call so that it belongs to
                    // the UI thread that renders it. CodeStar then runs on the calling background
                    // thread.
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        DisplayImage = BitmapToImageSource(bmp);
                    }));
                    CodeStar();
                }
            }
            catch (Exception exe)
            {
                Logger.Error("生成二维码出错", exe);
            }
        }

        public void ShowMsg(string msg)
        {
            // Shows msg in place of the countdown. The QR image and the re-get button keep their
            // current visibility.
            this.MsgInfoVisible = Visibility.Visible;
            this.CodeValidVisible = Visibility.Collapsed;
            this.MsgInfo = msg;
        }
        public static ImageSource BitmapToImageSource(Bitmap bitmap)
        {
            // GetHbitmap creates a GDI handle that the caller owns. The WPF bitmap copies the
            // pixels, so the handle is deleted right after the copy, and a failed delete throws.
            IntPtr b = bitmap.GetHbitmap();//GDI+ return hBitmap;
            //http://msdn.microsoft.com/en-us/library/dd183488(VS.85).aspx
            ImageSource des = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
            b, IntPtr.Zero, Int32Rect.Empty,
            BitmapSizeOptions.FromEmptyOptions());
            if (!DeleteObject(b))
            {
                throw new Win32Exception();
            }
            return des;
        }

        public void ReGetCode()
        {
            // Bound to ShowCodeCmd. Clearing BillCode forces ShowCode to request a fresh pay
            // number instead of reusing the expired one.
            this.BillCode = "";
            this.ShowCode();
        }
        /// <summary>
        /// 窗口关闭时停止倒计时和支付状态轮询
        /// </summary>
        public void StopTimer()
        {
            timerState.Stop();
            timer.Stop();
        }
        private void CodeStar()
        {
            // Starts polling and the countdown, then calls the tick handler once directly so the
            // first value appears at once rather than one second later. It then swaps the re-get
            // button and the message for the countdown.
            timerState.Start();
            timer.Start();
            timer_Elapsed(null, null);
            BtnCodeVasible = Visibility.Collapsed;
            CodeValidVisible = Visibility.Visible;
            MsgInfoVisible = System.Windows.Visibility.Collapsed;
        }
        public decimal WebChatAmount
        {
            get { return webChatAmount; }
            set
            {
                webChatAmount = value;
                RaisePropertyChanged("WebChatAmount");
            }
        }
        public string SaleNo { get; set; }
        public string BillCode
        {
            get { return _BillCode; }
            set
            {
                _BillCode = value;
                RaisePropertyChanged("BillCode");
            }
        }

        public void SetPayOrder(decimal totalPrice, string saleNo, string payNo)
        {
            // Supplies the order data before ShowCode runs. Passing an empty payNo makes ShowCode
            // request a new pay number for saleNo.
            WebChatAmount = totalPrice;
            SaleNo = saleNo;
            BillCode = payNo;
        }
    }
}
