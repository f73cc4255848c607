/*
 * Code-behind with no logic of its own; the constructor only loads the control's XAML markup.
 */
using System.Windows.Controls;

namespace ZalvaVel.CytaRex.EpcMain.Views
{
    /// <summary>
    /// CatalogBrandUserControl.xaml 的交互逻辑 (DataContext: CatalogQueryViewModel)
    /// </summary>
    public partial class CatalogBrandUserControl : UserControl
    {
        public CatalogBrandUserControl()
        {
            InitializeComponent();
        }
    }
}
