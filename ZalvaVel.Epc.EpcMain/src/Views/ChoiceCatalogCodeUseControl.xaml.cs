/*
 * Hosts the year-model picker shown by the catalog query popup, bound to the
 * ChoiceCatalogViewModel it is given.
 */
using ZalvaVel.Epc.EpcMain.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// ChoiceCatalogCode.xaml 的交互逻辑
    /// </summary>
    public partial class ChoiceCatalogCodeUseControl : UserControl
    {
        ChoiceCatalogViewModel CCVM;
        public ChoiceCatalogCodeUseControl(ChoiceCatalogViewModel ccvm)
        {
            InitializeComponent();
            this.DataContext = ccvm;
            CCVM = ccvm;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (CCVM.ChoiceCatalogList.Count > 0)
            {
                // Preselecting the first row lets a confirm pick it without a click; an empty list
                // leaves no selection.
                dgcatalog.SelectedIndex = 0;
            }
        }
    }
}
