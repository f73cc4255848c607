/*
 * Small notification window in the bottom-right corner, kept as one lazily created instance. Open
 * fills it with a user control and a title, positions it against the work area and shows it
 * modelessly, owned by the main window. A second Open while it is showing only swaps the content
 * and title. Closing by the X button or Esc goes through the UI dispatcher. The Closed handler
 * then runs the stored callback with BagLoginKey and resets the static field, so the next Instance
 * call builds a new window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// SysInfoWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SysInfoWindow : Window
    {
        private static SysInfoWindow sysWindow;

        #region 属性
        public static SysInfoWindow Instance
        {
            get
            {
                if (sysWindow == null)
                {
                    sysWindow = new SysInfoWindow();
                }
                return sysWindow;
            }
        }

        public string BagLoginKey { get; set; }
        #endregion

        #region 字段

        /// <summary>
        /// Invoked once on close with BagLoginKey, and cleared when Open is called on a window that
        /// is already open.
        /// </summary>
        private Action<string> _CancleAction;

        public bool IsOpened { get; set; }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public SysInfoWindow()
        {
            InitializeComponent();
            CommonBase.BindingHotKey(this, "Esc", exit);
        }

        /// <summary>
        /// X按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            exit();
        }

        /// <summary>
        /// 打开消息框
        /// </summary>
        /// <param name="uc"></param>
        /// <param name="title"></param>
        /// <param name="cancleAction">要求关闭时操作的回调函数</param>
        /// <param name="args">参数</param>
        public void Open(UserControl uc, string title, Action<string> cancleAction, string args = null)
        {
            if (IsOpened)
            {
                this.contentCtrl.Content = uc;
                this.txtTitle.Text = title;
                // While the window is open, a repeated Open drops the earlier callback and ignores
                // the new cancleAction and args, so closing then runs no callback.
                this._CancleAction = null;
                return;
            }

            this.IsOpened = true;
            this.BagLoginKey = args;
            this.contentCtrl.Content = uc;
            this.txtTitle.Text = title;
            this._CancleAction = cancleAction;
            // With a work area bottom of 1040 and a window height of 200, Top is 1040 - 200 - 30 =
            // 810. The window's right edge meets the work area's right edge.
            sysWindow.Top = SystemParameters.WorkArea.Bottom - this.Height - 30;
            sysWindow.Left = SystemParameters.WorkArea.Right - this.Width;
            sysWindow.ShowInTaskbar = false;
            sysWindow.Owner = Application.Current.MainWindow;
            sysWindow.Show();
        }

        private void exit()
        {
            // Invoke marshals Close onto the UI dispatcher, and both the Esc hotkey and the close
            // button reach it this way.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                this.Close();
            }));
        }
        /// <summary>
        /// 消息框关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (_CancleAction != null)
            {
                this._CancleAction(this.BagLoginKey);
            }
            // Resetting the static field lets Instance create a fresh window, since a closed WPF
            // window cannot be shown again.
            sysWindow = null;
            this.IsOpened = false;
        }

        /// <summary>
        /// 跟着鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var y = e.GetPosition(this).Y;
            var x = e.GetPosition(this).X;
            // Dragging starts only for presses in the top 20 pixels and left of the last 30
            // pixels. For a 300-wide window, x must lie between 0 and 270.
            if (y > 0 && y < 20 && x > 0 && x < this.Width - 30)
            {
                this.DragMove();
            }
        }
    }
}
