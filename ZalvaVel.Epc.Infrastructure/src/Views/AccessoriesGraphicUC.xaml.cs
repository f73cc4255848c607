/*
 * Hosts the parts-structure diagram with a fresh AccessoriesGraphicViewModel as DataContext,
 * exposed read-only as MainVM so a host can initialise it.
 */
using System.Windows.Controls;
using ZalvaVel.Epc.Infrastructure.ViewModel;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// 零件结构图
    /// </summary>
    public partial class AccessoriesGraphicUC : UserControl
    {
        public AccessoriesGraphicViewModel MainVM { get; private set; }

        public AccessoriesGraphicUC()
        {
            InitializeComponent();
            this.DataContext = MainVM = new AccessoriesGraphicViewModel();
        }
    }
}
