using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 系统下线通知(DataContext 为 SystemLoginOutNoticeViewModel)
    /// </summary>
    public partial class SystemLoginOutNoticeUC : UserControl
    {
        public SystemLoginOutNoticeUC()
        {
            // Only loads the XAML layout; this class sets no DataContext of its own.
            InitializeComponent();
        }
    }
}
