using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 登录请求通知(DataContext 为 LoginRequestNoticeViewModel)
    /// </summary>
    public partial class LoginRequestNoticeUC : UserControl
    {
        public LoginRequestNoticeUC()
        {
            InitializeComponent();
        }
    }
}
