/*
 * Shows the supplied HorPartDetailExattrViewModel. The constructor builds the XAML content, then
 * sets that model as the DataContext so its bindings resolve.
 */
using ZalvaVel.Epc.Infrastructure.ViewModel;
using System.Windows.Controls;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// PartDetailExattrWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PartDetailExattrWindow : UserControl
    {
        public PartDetailExattrWindow(HorPartDetailExattrViewModel pdevm)
        {
            InitializeComponent();
            this.DataContext = pdevm;
        }
    }
}
