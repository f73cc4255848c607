/*
 * Shows a pending login request ("魔方登录") and reports the user's choice to confirm or refuse it.
 * Both choices are sent to the server first, and the ConfirmStatusAction callback fires only when
 * the server accepts. If the request has a positive waiting time, a one-second DispatcherTimer
 * counts it down. When it reaches zero the login is refused automatically. Each tick also polls
 * the server to see whether the other side has abandoned the login. isStatusConfirmed ensures the
 * callback fires at most once across the buttons, the timeout and the abandon poll.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Windows.Input;
using System.Windows.Threading;

namespace ZalvaVel.Common.Views.ViewModel
{
    /// <summary>
    /// 登录请求通知
    /// </summary>
    public class LoginRequestNoticeViewModel : NotificationObject
    {
        /// <summary>
        /// The callback receives true for a confirmed login and false for a refused, expired or
        /// abandoned one.
        /// </summary>
        public LoginRequestNoticeViewModel(BagloginDestinationMessage bagloginMd, Action<bool> confirmStatusAction)
        {
            ConfirmLoginCmd = new DelegateCommand(ConfirmLogin);
            RefuseLoginCmd = new DelegateCommand(RefuseLogin);
            ConfirmStatusAction = confirmStatusAction;
            //魔方登录对象赋值
            BagLoginKey = bagloginMd.BagLoginKey;
            LoginTime = bagloginMd.LoginTime;
            WaittingDuration = bagloginMd.WaittingDuration;
            //是否开始计时
            if (WaittingDuration > 0)
            {
                // With a waiting time of zero or less, no timer starts, so there is no countdown
                // and no abandon polling.
                StartWaitLogin();
            }
        }

        #region 命令绑定

        /// <summary>
        /// 已经确认登录
        /// </summary>
        public ICommand ConfirmLoginCmd { get; set; }

        /// <summary>
        /// 拒绝登录
        /// </summary>
        public ICommand RefuseLoginCmd { get; set; }

        /// <summary>
        /// 确认状态回调
        /// </summary>
        public Action<bool> ConfirmStatusAction { get; set; }

        #endregion

        #region 绑定属性

        /// <summary>
        /// 登录key
        /// </summary>
        public string BagLoginKey { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        private string _LoginTime;

        /// <summary>
        /// 登录时间
        /// </summary>
        public string LoginTime
        {
            get { return _LoginTime; }
            set
            {
                if (_LoginTime == value)
                {
                    return;
                }
                _LoginTime = value;
                RaisePropertyChanged("LoginTime");
            }
        }

        /// <summary>
        /// 登录等待时间
        /// </summary>
        private int _WaittingDuration;

        /// <summary>
        /// 登录等待时间
        /// </summary>
        public int WaittingDuration
        {
            get { return _WaittingDuration; }
            set
            {
                if (_WaittingDuration == value)
                {
                    return;
                }
                _WaittingDuration = value;
                RaisePropertyChanged("WaittingDuration");
            }
        }

        #endregion

        #region 命令实现

        /// <summary>
        /// 已经确认登录事件
        /// </summary>
        public void ConfirmLogin()
        {
            // If the server rejects the confirmation, the timer keeps running and no callback is
            // made.
            if (ConfirmBagLogin(true))
            {
                if (waitTime != null)
                {
                    waitTime.Stop();
                }
                ConfirmStatus(true);
            }
        }

        /// <summary>
        /// 拒绝登录事件
        /// </summary>
        public void RefuseLogin()
        {
            // This runs for the refuse button and for the countdown reaching zero.
            if (ConfirmBagLogin(false))
            {
                if (waitTime != null)
                {
                    waitTime.Stop();
                }
                ConfirmStatus(false);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 确认状态
        /// </summary>
        /// <param name="b"></param>
        private void ConfirmStatus(bool b)
        {
            // Further calls after the first are ignored, so the buttons, the timeout and the
            // abandon poll cannot report twice.
            if (isStatusConfirmed)
            {
                return;
            }
            isStatusConfirmed = true;
            if (ConfirmStatusAction != null)
            {
                ConfirmStatusAction(b);
            }
        }

        /// <summary>
        /// 确认状态回调是否已触发
        /// </summary>
        private bool isStatusConfirmed;

        /// <summary>
        /// 魔方登录是否确认
        /// </summary>
        /// <param name="isConfirm"></param>
        /// <returns></returns>
        private bool ConfirmBagLogin(bool isConfirm)
        {
            // The same server call handles both choices, keyed by BagLoginKey.
            return BaseWcfDataLoader.Instance.ConfirmBagLogin(isConfirm, BagLoginKey);
        }

        #endregion

        #region 等候登录

        /// <summary>
        /// 登录等待计时
        /// </summary>
        private DispatcherTimer waitTime;


        /// <summary>
        /// 开始计时登录
        /// </summary>
        public void StartWaitLogin()
        {
            // The timer and its Tick handler are created only once, so calling this again restarts
            // the timer without adding a second handler.
            if (waitTime == null)
            {
                // A DispatcherTimer raises Tick on the dispatcher of the thread that created it,
                // so ticks run on that thread.
                waitTime = new DispatcherTimer();
                waitTime.Interval = TimeSpan.FromSeconds(1);
                waitTime.Tick += T_Tick;
            }
            waitTime.Start();
        }

        /// <summary>
        /// 检测倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void T_Tick(object sender, EventArgs e)
        {
            //登录等待时间
            if (WaittingDuration == 0)
            {
                // Example: with a waiting time of 3, three ticks count down to 0, and the fourth
                // tick stops the timer and refuses. The timer stops even if the refusal call
                // fails.
                waitTime.Stop();
                RefuseLogin();
            }
            if (WaittingDuration > 0)
            {
                WaittingDuration--;
            }
            //判断是否放弃该次登录
            QueryBagLoginStatus();
        }

        /// <summary>
        /// 检测魔方是否放弃该次登录
        /// </summary>
        private void QueryBagLoginStatus()
        {
            // Each tick starts a new server poll. If the server is slower than one second, polls
            // can overlap, but the callback is invoked at most once.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // A null reply is ignored, and the next tick polls again.
                var reBaglogin = BaseWcfDataLoader.Instance.QueryBagLoginStatus(BagLoginKey);
                if (reBaglogin != null)
                {
                    //魔方放弃该次登录
                    if (reBaglogin.IsAbandon)
                    {
                        // The callback is marshalled to the dispatcher thread.
                        waitTime.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            waitTime.Stop();
                            ConfirmStatus(false);
                        }));
                    }
                }
            });
        }

        #endregion
    }
}
