using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 销售报价单详情(DataContext 为 QuoteShareDetailViewModel)
    /// </summary>
    public partial class QuoteShareUserControl : UserControl
    {
        public QuoteShareUserControl()
        {
            // Only loads the XAML layout; this class sets no DataContext of its own.
            InitializeComponent();
        }
    }
}
