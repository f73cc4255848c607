using System.Windows.Controls;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// 特价广告: MainWindow adds the advert images to lstImage.
    /// </summary>
    public partial class AdSpecialUserControl : UserControl
    {
        public AdSpecialUserControl()
        {
            InitializeComponent();
        }
    }
}
