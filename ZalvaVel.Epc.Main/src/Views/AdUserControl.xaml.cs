using System.Windows.Controls;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// 首页广告: MainWindow adds the advert images to lstImage.
    /// </summary>
    public partial class AdUserControl : UserControl
    {
        public AdUserControl()
        {
            InitializeComponent();
        }
    }
}
