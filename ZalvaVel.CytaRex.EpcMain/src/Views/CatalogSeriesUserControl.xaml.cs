/*
 * Code-behind without logic of its own; constructing the control only loads the layout defined in
 * its XAML.
 */
using System.Windows.Controls;

namespace ZalvaVel.CytaRex.EpcMain.Views
{
    /// <summary>
    /// CatalogSeriesUserControl.xaml 的交互逻辑 (DataContext: CatalogQueryViewModel)
    /// </summary>
    public partial class CatalogSeriesUserControl : UserControl
    {
        public CatalogSeriesUserControl()
        {
            InitializeComponent();
        }
    }
}
