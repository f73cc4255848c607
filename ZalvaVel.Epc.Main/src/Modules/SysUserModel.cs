/*
 * No, ID, Phone and RegisterTime are auto-properties that never notify, so changing them after
 * binding leaves the view stale. The six backed members notify after storing the value, even when
 * it is unchanged.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// 用户管理列表行; rows are edited in place after a save, so the edited members notify.
    /// </summary>
    public class SysUserModel : NotificationObject
    {
        private string email;
        private string qq;
        private int roleId;
        private string roleName;
        private string userName;
        private string weiXin;

        /// <summary>
        /// RegisterTime is kept as text, so sorting or comparing it as a date needs the caller to
        /// parse it first.
        /// </summary>
        public int No { get; set; }
        public long ID { get; set; }
        public string Phone { get; set; }
        public string RegisterTime { get; set; }

        public string Email
        {
            get { return email; }
            set { email = value; RaisePropertyChanged("Email"); }
        }

        public string QQ
        {
            get { return qq; }
            set { qq = value; RaisePropertyChanged("QQ"); }
        }

        /// <summary>
        /// RoleId and RoleName notify independently, so a save must set both to keep the shown name
        /// in step with the id.
        /// </summary>
        public int RoleId
        {
            get { return roleId; }
            set { roleId = value; RaisePropertyChanged("RoleId"); }
        }

        public string RoleName
        {
            get { return roleName; }
            set { roleName = value; RaisePropertyChanged("RoleName"); }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; RaisePropertyChanged("UserName"); }
        }

        public string WeiXin
        {
            get { return weiXin; }
            set { weiXin = value; RaisePropertyChanged("WeiXin"); }
        }
    }
}
