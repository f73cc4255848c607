/*
 * Dialog for binding a user name and password. The view model holds both values, and the password
 * box is copied into it by hand. A submission that passes validation closes the dialog with a true
 * result.
 */
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Epc.Models;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// ThirdBindingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ThirdBindingWindow : ZalvaVel.Controls.CustomWindow
    {
        private ThirdBindingViewModel MainVM;

        public ThirdBindingWindow(string userName,string pwd)
        {
            InitializeComponent();
            this.DataContext = MainVM = new ThirdBindingViewModel();
            MainVM.UserName = userName;
            this.pwd.Password = pwd;
        }

        /// <summary>
        /// PasswordBox.Password does not support data binding, so every change is copied into
        /// MainVM.Password here.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            MainVM.Password = (e.OriginalSource as PasswordBox).Password;
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            txtUserName.Focus();
        }

        /// <summary>
        /// 绑定用户名密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBinding_Click(object sender, RoutedEventArgs e)
        {
            if (!MainVM.Validate()) { return; }
            // Setting DialogResult closes a window shown with ShowDialog and returns true to the
            // caller. A failed Validate leaves the dialog open.
            DialogResult = true;
        }
    }
}
