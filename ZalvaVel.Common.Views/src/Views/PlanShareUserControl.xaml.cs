using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 采购计划单详情(DataContext 为 PlanShareDetailViewModel)
    /// </summary>
    public partial class PlanShareUserControl : UserControl
    {
        public PlanShareUserControl()
        {
            // Only loads the XAML layout; this class sets no DataContext of its own.
            InitializeComponent();
        }
    }
}
