/*
 * Dialog that builds a PayChooseViewModel from the amount owed, focuses txtRecommend on load, and
 * closes with DialogResult true when Confirm is clicked.
 */
using ZalvaVel.SelfSale.ViewModel;
using System.Windows;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// PayChooseWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PayChooseWindow : Controls.CustomWindow
    {
        private PayChooseViewModel MainVM;

        public PayChooseWindow(decimal obliAmount)
        {
            InitializeComponent();
            this.DataContext = MainVM = new PayChooseViewModel(obliAmount);
        }

        #region Event

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a dialog-shown window closes it.
            this.DialogResult = true;
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            txtRecommend.Focus();
        }
        #endregion
    }
}
