/*
 * A base control that raises a bubbling Timeup routed event once, after EnqueryMessageShowDuration
 * seconds from CommonGlobal. If that value is zero or negative, no timer is created, and Timeup
 * fires only through an explicit RaiseTimeup call.
 */
using ZalvaVel.Common.Views.Base;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZalvaVel.Common.Views.Views
{
    public class UCMessage : UserControl
    {
        /// <summary>
        /// Stays null when the configured duration is not positive.
        /// </summary>
        DispatcherTimer _dispatcherTimer;

        #region 构造函数
        public UCMessage()
        {
            int time = CommonGlobal.Instance.EnqueryMessageShowDuration;
            if (time > 0)
            {
                _dispatcherTimer = new DispatcherTimer()
                {
                    Interval = TimeSpan.FromSeconds(time)
                };
                _dispatcherTimer.Tick += DispatcherTimer_Tick;
                _dispatcherTimer.Start();
            }
        }
        #endregion

        #region 路由事件
        public static readonly RoutedEvent TimeupEvent = EventManager.RegisterRoutedEvent("Timeup", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UCMessage));
        public event RoutedEventHandler Timeup
        {
            add { AddHandler(TimeupEvent, value); }
            remove { RemoveHandler(TimeupEvent, value); }
        }

        /// <summary>
        /// Public, so callers can end the message early; the event bubbles up to ancestor elements.
        /// </summary>
        public void RaiseTimeup()
        {
            RoutedEventArgs routedEvent = new RoutedEventArgs(TimeupEvent);
            RaiseEvent(routedEvent);
        }
        #endregion

        #region 方法
        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            RaiseTimeup();
            // Stopping after the first tick makes the event fire once, not once per interval.
            _dispatcherTimer.Stop();
        }
        #endregion
    }
}
