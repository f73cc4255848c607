/*
 * A TextBlock that hides itself after being made Visible, once ClockDisplay holds a non-zero
 * number of seconds. The static constructor overrides the Visibility metadata to add the change
 * callback. StartTimer waits on a pool thread, then collapses the block on the UI thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Threading;

namespace ZalvaVel.Controls
{
    public class ZalvaVelTextBlock : TextBlock
    {
        static ZalvaVelTextBlock()
        {
            PNZeroProperty = DependencyProperty.Register("PNZero", typeof(int), typeof(ZalvaVelTextBlock), new PropertyMetadata(0));
            // Only changes raise the callback, so a block that is Visible from the start starts no
            // timer until it is hidden and made Visible again.
            VisibilityProperty.OverrideMetadata(typeof(ZalvaVelTextBlock), new FrameworkPropertyMetadata(Visibility.Visible, OnVisibilityChangedCallback));
        }

        /// <summary>
        /// 正负
        /// </summary>
        public static readonly DependencyProperty PNZeroProperty;

        /// <summary>
        /// 正负值
        /// </summary>
        public int PNZero
        {
            get { return (int)GetValue(PNZeroProperty); }
            set { SetValue(PNZeroProperty, value); }
        }

        [Category("定时显示"), Description("定时显示,超过时间自动不显示,0表示不启用该功能")]
        [DefaultValue(0)]
        public int ClockDisplay
        {
            get { return (int)GetValue(ClockDisplayProperty); }
            set { SetValue(ClockDisplayProperty, value); }
        }
        public static readonly DependencyProperty ClockDisplayProperty =
            DependencyProperty.Register("ClockDisplay", typeof(int), typeof(ZalvaVelTextBlock), new UIPropertyMetadata(0));


        private static void OnVisibilityChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ZalvaVelTextBlock textBlock = (ZalvaVelTextBlock)d;
            if (textBlock.ClockDisplay == 0)
                return;

            // Example: with ClockDisplay at 3, becoming Visible collapses the block about three
            // seconds later, and becoming Hidden turns it straight into Collapsed.
            if (textBlock.ClockDisplay != 0 && (Visibility)e.NewValue == Visibility.Visible)
            {
                textBlock.StartTimer(textBlock.ClockDisplay);
            }
            else
            {
                textBlock.Visibility = Visibility.Collapsed;
            }
        }


        private void StartTimer(int times)
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                // Seconds become milliseconds; the element may only be changed on its own thread,
                // so the change goes back through Dispatcher.Invoke.
                Thread.Sleep(times * 1000);
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.Visibility = Visibility.Collapsed;
                }));
            });
        }

    }
}
