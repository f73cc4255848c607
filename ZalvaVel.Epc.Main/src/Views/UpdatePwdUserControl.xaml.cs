/*
 * Backs three password boxes with an UpdatePwdViewModel. PasswordBox.Password cannot be
 * data-bound, so each PasswordChanged handler copies the current text into Pwd1, Pwd2 or Pwd3 on
 * every change.
 */
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Epc.Main.ViewModel;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// UpdatePwdUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class UpdatePwdUserControl : UserControl
    {
      
        UpdatePwdViewModel MainVM;
        public UpdatePwdUserControl()
        {
            InitializeComponent();
            this.DataContext = MainVM = new UpdatePwdViewModel();
        }

        private void pw1_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the PasswordBox that raised the event.
            MainVM.Pwd1 = (e.OriginalSource as PasswordBox).Password;
        }

        private void pw2_PasswordChanged(object sender, RoutedEventArgs e)
        {
            MainVM.Pwd2 = (e.OriginalSource as PasswordBox).Password;
        }

        private void pw3_PasswordChanged(object sender, RoutedEventArgs e)
        {
            MainVM.Pwd3 = (e.OriginalSource as PasswordBox).Password;
        }
    }
}
