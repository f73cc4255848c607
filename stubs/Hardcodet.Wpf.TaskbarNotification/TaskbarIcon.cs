// Stand-in for Hardcodet's TaskbarIcon (WPF NotifyIcon, not served here). The tray area belongs to
// the desktop host, so this plain control draws its icon where it sits in the window instead: a
// double click raises TrayMouseDoubleClick and a right click opens its ContextMenu. A custom
// balloon is shown in a Popup at the bottom right of the work area until it times out or is closed.
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;

[assembly: XmlnsDefinition("http://www.hardcodet.net/taskbar", "Hardcodet.Wpf.TaskbarNotification")]

namespace Hardcodet.Wpf.TaskbarNotification
{
    public class TaskbarIcon : FrameworkElement, IDisposable
    {
        public static readonly RoutedEvent TrayMouseDoubleClickEvent = EventManager.RegisterRoutedEvent("TrayMouseDoubleClick",
            RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TaskbarIcon));

        public static readonly DependencyProperty IconSourceProperty = DependencyProperty.Register("IconSource", typeof(ImageSource), typeof(TaskbarIcon),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        private DispatcherTimer balloonTimer;

        public event RoutedEventHandler TrayMouseDoubleClick
        {
            add { AddHandler(TrayMouseDoubleClickEvent, value); }
            remove { RemoveHandler(TrayMouseDoubleClickEvent, value); }
        }

        public ImageSource IconSource
        {
            get { return (ImageSource)GetValue(IconSourceProperty); }
            set { SetValue(IconSourceProperty, value); }
        }

        /// <summary>The popup of the balloon being shown, or null.</summary>
        public Popup CustomBalloon { get; private set; }

        public void ShowCustomBalloon(UIElement balloon, PopupAnimation animation, int? timeout)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new Action(() => ShowCustomBalloon(balloon, animation, timeout)));
                return;
            }
            CloseBalloon();
            balloon.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            // The balloon is pinned to the bottom-right corner of the work area. The real
            // TaskbarIcon places it at the tray location it reads from the shell.
            Rect area = SystemParameters.WorkArea;
            CustomBalloon = new Popup
            {
                Child = balloon,
                PopupAnimation = animation,
                AllowsTransparency = true,
                StaysOpen = true,
                Placement = PlacementMode.AbsolutePoint,
                HorizontalOffset = area.Right - balloon.DesiredSize.Width,
                VerticalOffset = area.Bottom - balloon.DesiredSize.Height,
            };
            CustomBalloon.IsOpen = true;
            if (timeout.HasValue)
            {
                balloonTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(timeout.Value) };
                balloonTimer.Tick += (s, e) => CloseBalloon();
                balloonTimer.Start();
            }
        }

        public void CloseBalloon()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new Action(CloseBalloon));
                return;
            }
            balloonTimer?.Stop();
            balloonTimer = null;
            if (CustomBalloon != null)
            {
                CustomBalloon.IsOpen = false;
                CustomBalloon.Child = null;
                CustomBalloon = null;
            }
        }

        public void Dispose()
        {
            CloseBalloon();
        }

        /// <summary>
        /// The icon gets a fixed 16 by 16 slot in the window layout and is drawn there by OnRender.
        /// The real TaskbarIcon takes no room in the window, because the shell draws its icon in
        /// the notification area.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            return new Size(16, 16);
        }

        protected override void OnRender(DrawingContext dc)
        {
            var rect = new Rect(0, 0, 16, 16);
            dc.DrawRectangle(Brushes.Transparent, null, rect);
            if (IconSource != null)
                dc.DrawImage(IconSource, rect);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Only a left double click on the icon drawn in the window raises the event. The real
            // control raises it from the shell's mouse messages for the tray icon.
            if (e.ClickCount == 2)
                RaiseEvent(new RoutedEventArgs(TrayMouseDoubleClickEvent, this));
        }
    }
}
