using System;
using System.Windows;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 右下角的通知窗口: 通知依次叠放, 到时自动移除, 移除完后窗口关闭
    /// </summary>
    public partial class NoticeWindow : Window
    {
        /// <summary>
        /// The window being shown; null when none is open.
        /// </summary>
        public static NoticeWindow Instance { get; private set; }

        public NoticeWindow()
        {
            InitializeComponent();
            Instance = this;
        }

        public void AddNotice(UCMessage uc)
        {
            spNotice.Children.Add(uc);
        }

        private void UCMessage_Timeup(object sender, RoutedEventArgs e)
        {
            spNotice.Children.Remove(e.OriginalSource as UIElement);
            if (spNotice.Children.Count == 0)
            {
                Close();
            }
        }

        /// <summary>
        /// 贴在工作区右下角
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Left = SystemParameters.WorkArea.Right - ActualWidth;
            Top = SystemParameters.WorkArea.Bottom - ActualHeight;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Instance = null;
        }
    }
}
