/*
 * Lists users through UserManagerViewModel, which fetches them when the window loads, and opens an
 * edit popup when a grid row is double-clicked. The popup reuses UserUserControl, with its view
 * model prefilled from the selected user, the password area hidden and the phone field locked. On
 * save the entries are checked and sent to BaseWcfDataLoader.UpdateUesr. The edits are copied back
 * into the selected row only when the reply status is "1".
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Main.ViewModel;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// UserManagerWindow.xaml 的交互逻辑
    /// </summary>
    public partial class UserManagerWindow : CustomWindow
    {
        /// <summary>
        /// Holds the user list and the selected CurUser; the double-click handler reads it, and
        /// after a successful save the same object is updated in place.
        /// </summary>
        UserManagerViewModel MainVM;
        public UserManagerWindow()
        {
            InitializeComponent();

            this.DataContext = MainVM = new UserManagerViewModel();     
        }

        /// <summary>
        /// 双击gridUser后触发，弹出修改窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridUser_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            UserViewModel CurVM;

            // A double-click with no selected user does nothing.
            if (MainVM.CurUser != null)
            {
            UserUserControl uuc = new UserUserControl();
            // The control creates its own UserViewModel in its constructor, so its fields can be
            // filled before the popup shows it.
            CurVM = uuc.DataContext as UserViewModel;
            CurVM.PasswordVisible = Visibility.Collapsed;
            CurVM.ID = MainVM.CurUser.ID;
            CurVM.UserName = MainVM.CurUser.UserName;
            CurVM.Phone = MainVM.CurUser.Phone;
            CurVM.Email = MainVM.CurUser.Email;
            CurVM.WeiXin = MainVM.CurUser.WeiXin;
            CurVM.QQ = MainVM.CurUser.QQ;
            CurVM.RoleId = MainVM.CurUser.RoleId;
            CurVM.PhoneIsEnabled = false;//修改的话就不可以修改账号
            // A user with the Boss role keeps that role; every other user may have it changed.
            if (MainVM.CurUser.RoleId == (int)UserRole.Boss)
            {
                CurVM.RoleIsEnabled = false;//管理员账号的角色不可修改
            }
            else
            {
                CurVM.RoleIsEnabled = true;
            }

            // The first callback holds the save logic; the second does nothing.
            PopWindow.Instance.Open(uuc, "编辑用户",new Size(400,330), () =>
            {
                // The flag is cleared at the start of every attempt and set back to true only on a
                // successful reply. Failed validation, an error status or a null reply therefore
                // leaves it false.
                PopWindow.Instance.IsExcuteEnter = false;
                #region 保存用户
                if (string.IsNullOrWhiteSpace(CurVM.UserName))
                {
                    TopMessage.Warn("姓名不能为空");
                    return;
                }
                if (CurVM.SelRole == null)
                {
                    TopMessage.Warn("角色不能为空");
                    return;
                }

                #region 修改网络接口
                // The phone is sent unchanged because its field is locked. The role id and name
                // come from SelRole, which the check above guarantees is not null.
                ReturnStateModel RS = BaseWcfDataLoader.Instance.UpdateUesr(new UserSimpleModel()//修改用户网络接口
                {
                    Id=CurVM.ID,
                    UserPhone = CurVM.Phone,
                    UserEmail = CurVM.Email,
                    UserName = CurVM.UserName,
                    UserQQ = CurVM.QQ,
                    UserRole = CurVM.SelRole.id,
                    UserRoleName = CurVM.SelRole.name,
                    UserWX = CurVM.WeiXin
                });

                if (RS != null)
                {
                    // Any status other than "1" shows the server's own message; a null reply shows
                    // a generic failure text.
                    if (RS.Status == "1")
                    {
                        PopWindow.Instance.IsExcuteEnter = true;
                        // Only the editable fields are copied back; ID and Phone keep their old
                        // values.
                        MainVM.CurUser.Email = CurVM.Email;
                        MainVM.CurUser.UserName = CurVM.UserName;
                        MainVM.CurUser.QQ = CurVM.QQ;
                        MainVM.CurUser.RoleId = CurVM.SelRole.id;
                        MainVM.CurUser.RoleName = CurVM.SelRole.name;
                        MainVM.CurUser.WeiXin = CurVM.WeiXin;
                        TopMessage.Info("修改用户成功");
                    }
                    else
                    {
                        TopMessage.Error(RS.Message);
                    }
                }
                else
                {
                    TopMessage.Error("修改用户失败");
                }
                #endregion
                #endregion
            }, () => { });
                }
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.LoadAllUsers();
        }
    }
}
