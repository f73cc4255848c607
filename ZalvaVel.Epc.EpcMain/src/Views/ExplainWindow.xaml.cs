/*
 * A modal dialog showing explanations built by ExplainViewModel from manufacturer, part detail id,
 * factory number and VIN; the list is loaded on Loaded, not in the constructor.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Controls;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.ViewModel;
using System.Windows;
namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// ExplainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ExplainWindow : CustomWindow
    {
        private ExplainViewModel MainVM;

        public ExplainWindow(string manuId, long detailId, string facNum, string vinCode)
        {
            InitializeComponent();
            this.DataContext = MainVM = new ExplainViewModel(manuId, detailId,facNum, vinCode);
        }

        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and returns false to the
            // caller.
            DialogResult = false;
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.LoadExplainList();
        }
    }
}
