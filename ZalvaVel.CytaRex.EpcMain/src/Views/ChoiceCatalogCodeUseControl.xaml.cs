/*
 * Shows the catalog choices of the ChoiceCatalogViewModel passed in, which also serves as the
 * binding context; once loaded, the grid preselects its first row when the list is non-empty.
 */
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.Views
{
    /// <summary>
    /// ChoiceCatalogCodeUseControl.xaml 的交互逻辑
    /// </summary>
    public partial class ChoiceCatalogCodeUseControl : UserControl
    {
        private ChoiceCatalogViewModel MainVM;
        public ChoiceCatalogCodeUseControl(ChoiceCatalogViewModel ccvm)
        {
            InitializeComponent();
            DataContext = MainVM = ccvm;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (MainVM.ChoiceCatalogList.Count > 0)
            {
                dgcatalog.SelectedIndex = 0;
            }
        }
    }
}
