/*
 * Dialog for recovering a password. It binds to FindPasswordViewModel and copies both password
 * fields into that view model whenever they change, then puts focus on the phone field once
 * loaded.
 */
using System.Windows;
using ZalvaVel.Epc.Main.ViewModel;
using ZalvaVel.Controls;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// FindPasswordWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FindPasswordWindow : CustomWindow
    {
        private FindPasswordViewModel MainVM;
        public FindPasswordWindow()
        {
            InitializeComponent();
            this.DataContext = MainVM = new FindPasswordViewModel();
        }

        private void pwd1_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // PasswordBox.Password is not a dependency property and cannot be data-bound, so each
            // change is copied by hand to keep Pwd1 current.
            MainVM.Pwd1 = (sender as System.Windows.Controls.PasswordBox).Password;
        }

        private void pwd2_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Same hand copy for the second box, so the view model always has both entries when
            // comparing them.
            MainVM.Pwd2 = (sender as System.Windows.Controls.PasswordBox).Password;
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is set on Loaded because the control cannot take keyboard focus before the
            // window is shown.
            txtPhone.Focus();
        }
    }
}
