/*
 * Explanation window backed by a HorExplainViewModel built from manuId, detailId, facNum and
 * vinCode. The view model loads its explain list once the window has loaded, and the Esc button
 * closes the dialog with false.
 */
using ZalvaVel.Controls;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using System.Windows;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    public partial class HorExplainWindow : CustomWindow
    {
        HorExplainViewModel MainVM;

        public HorExplainWindow(string manuId, long detailId, string facNum, string vinCode)
        {
            InitializeComponent();
            this.DataContext = MainVM = new HorExplainViewModel(manuId, detailId, facNum, vinCode);
        }
      
        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window, which must have been opened with ShowDialog.
            this.DialogResult = false;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
         MainVM.LoadExplainList();
        }
    }
}
