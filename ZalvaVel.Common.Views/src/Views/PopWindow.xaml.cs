using System;
using System.ComponentModel;
using System.Windows;
using ZalvaVel.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 弹出框: 模态显示一个控件和确定/取消按钮, Open在用户作答(或关闭窗口)后才返回
    /// </summary>
    public partial class PopWindow : CustomWindow
    {
        /// <summary>
        /// Backing field for Instance; Open points it at the window being shown and afterwards
        /// restores the outer pop-up.
        /// </summary>
        private static PopWindow instance;

        private Action okAction;
        private Action cancelAction;
        /// <summary>
        /// Set on OK or on the first close, so cancelAction runs at most once per window.
        /// </summary>
        private bool isAnswered;

        public PopWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pop-up being shown, or the one the next Open shows; it is renewed after each Open,
        /// because a closed window cannot be shown again.
        /// </summary>
        public static PopWindow Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PopWindow();
                }
                return instance;
            }
        }

        /// <summary>
        /// 确定后是否关闭: 每次确定前为true, 确定的回调设为false时窗口保持打开
        /// </summary>
        public bool IsExcuteEnter { get; set; }

        /// <summary>
        /// 询问框: 选确定返回true
        /// </summary>
        public static bool YesOrNoDialog(string msg)
        {
            // Open returns only after the window has closed, so result already holds what the OK
            // callback set.
            bool result = false;
            Instance.Open(new InfomationUserControl(msg), "询问", new Size(290, 72), () => { result = true; }, null);
            return result;
        }

        /// <summary>
        /// 打开弹出框; 取消、Esc和关闭窗口都执行cancelAction
        /// </summary>
        public void Open(UIElement content, string title, Size size, Action okAction, Action cancelAction,
            object okContent = null, object cancelContent = null, object owner = null, bool isHideButtons = false)
        {
            Open(content, title, size, true, okAction, true, cancelAction, okContent, cancelContent, owner, null, isHideButtons);
        }

        /// <summary>
        /// 打开弹出框, 可分别隐藏确定和取消按钮
        /// </summary>
        public void Open(UIElement content, string title, Size size, bool isShowOk, Action okAction, bool isShowCancel, Action cancelAction,
            object okContent = null, object cancelContent = null, object owner = null, object tag = null, bool isHideButtons = false)
        {
            // An Open from inside a pop-up that is showing gets a window of its own.
            PopWindow win = IsLoaded ? new PopWindow() { Topmost = Topmost } : this;
            // Remember the outer pop-up so a nested Open can make it Instance again when the inner
            // window closes.
            PopWindow outer = instance;
            instance = win;
            try
            {
                win.Title = title;
                win.Tag = tag;
                win.contentCtrl.Content = content;
                win.contentCtrl.Width = size.Width;
                win.contentCtrl.Height = size.Height;
                win.okAction = okAction;
                win.cancelAction = cancelAction;
                win.btnOk.Content = okContent ?? "确定";
                win.btnCancel.Content = cancelContent ?? "取消";
                win.btnOk.Visibility = isShowOk ? Visibility.Visible : Visibility.Collapsed;
                win.btnCancel.Visibility = isShowCancel ? Visibility.Visible : Visibility.Collapsed;
                win.spButtons.Visibility = isHideButtons ? Visibility.Collapsed : Visibility.Visible;
                // A non-Window owner, or none, falls back to the application's main window.
                Window ownerWindow = owner as Window ?? Application.Current?.MainWindow;
                // A window cannot own itself, and WPF refuses an Owner that has not been shown
                // yet; either case centres on screen instead.
                if (ownerWindow != null && ownerWindow != win && ownerWindow.IsLoaded)
                {
                    win.Owner = ownerWindow;
                }
                else
                {
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
                // Blocks until the window closes, so the OK or cancel callback has run when Open
                // returns.
                win.ShowDialog();
            }
            finally
            {
                // outer == win only when this call used the cached window, which cannot be shown
                // again and is dropped; otherwise the outer pop-up is Instance again.
                instance = outer == win ? null : outer;
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Reset before the callback runs; a false left by an earlier click would otherwise
            // keep the window open.
            IsExcuteEnter = true;
            if (okAction != null)
            {
                okAction();
            }
            if (IsExcuteEnter)
            {
                // Marks the answer so Window_Closing does not also run cancelAction.
                isAnswered = true;
                Close();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Any close that was not preceded by an accepted OK counts as cancel.
            if (!isAnswered)
            {
                isAnswered = true;
                if (cancelAction != null)
                {
                    cancelAction();
                }
            }
        }
    }
}
