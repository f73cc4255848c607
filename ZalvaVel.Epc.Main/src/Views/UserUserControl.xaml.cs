/*
 * A form used both to create and to edit a user, backed by its own UserViewModel that callers
 * reach through DataContext. The password boxes push their text into Pwd1 and Pwd2, and the roles
 * are fetched on load.
 */
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Epc.Main.ViewModel;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// UserUserControl.xaml 的交互逻辑
    /// 此控件用于新建账户或修改账户
    /// </summary>
    public partial class UserUserControl : UserControl
    {
        UserViewModel MainVM;
        public UserUserControl()
        {
            InitializeComponent();
            this.DataContext = MainVM = new UserViewModel();
        }

        private void pw2_PasswordChanged(object sender, RoutedEventArgs e)
        {
            MainVM.Pwd2 = (e.OriginalSource as PasswordBox).Password;
        }

        private void pw1_PasswordChanged(object sender, RoutedEventArgs e)
        {
            MainVM.Pwd1 = (e.OriginalSource as PasswordBox).Password;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs on Loaded, after a caller such as the edit popup has already set RoleId on
            // the view model.
            MainVM.GetUserRoles();//获取角色
        }
    }
}
