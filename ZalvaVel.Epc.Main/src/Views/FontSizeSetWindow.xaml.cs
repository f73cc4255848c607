/*
 * Window whose code only creates its controls and sets a new FontSizeSetViewModel, kept in MainVM,
 * as their DataContext.
 */
using ZalvaVel.Controls;
using ZalvaVel.Epc.Main.ViewModel;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// FontSizeSetWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FontSizeSetWindow : CustomWindow
    {
        private FontSizeSetViewModel MainVM;
        public FontSizeSetWindow()
        {
            InitializeComponent();
            this.DataContext = MainVM = new FontSizeSetViewModel();
        }
    }
}
