/*
 * Shows an update prompt. The constructor fills the title, message and version texts, using a
 * default title when none is given and collapsing the version panel when no new version is
 * supplied. On load, CanUpdateFunc decides whether the update button is enabled. Clicking update
 * runs UpdateAction, cancel and close shut the window, and the custom title bar handles minimizing
 * and dragging.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// UpdateWindow.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateWindow : Window
    {
        public Action UpdateAction { get; set; }

        public Func<bool> CanUpdateFunc { get; set; }

        public UpdateWindow(string title, string msg, string newVersion, string curVersion, Action action, Func<bool> canUpdateFunc)
        {
            InitializeComponent();
            if (string.IsNullOrWhiteSpace(title))
            {
                title = "EPC有新版本了, 是否更新?";
            }
            txtTitle.Text = title;
            txtMsg.Text = msg;
            if (string.IsNullOrWhiteSpace(newVersion))
            {
                // With no new version, the current version is hidden as well, because both sit in
                // the same panel.
                sp.Visibility = Visibility.Collapsed;
            }
            else
            {
                txtNewVersion.Text = newVersion;
                txtCurVersion.Text = curVersion;
            }
            this.UpdateAction = action;
            this.CanUpdateFunc = canUpdateFunc;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The window stays open after the action runs, so closing it is left to the action or to
        /// the user.
        /// </summary>
        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (this.UpdateAction != null)
            {
                this.UpdateAction();
            }
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.CanUpdateFunc != null)
            {
                // Checked once at load; if CanUpdateFunc is null, the button keeps the state set
                // in XAML.
                this.btnUpdate.IsEnabled = this.CanUpdateFunc();
            }
        }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the borderless window be dragged from any area that receives the left button
            // press.
            this.DragMove();
        }
    }
}
