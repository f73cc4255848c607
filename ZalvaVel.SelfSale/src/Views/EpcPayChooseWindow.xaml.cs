/*
 * Code-behind for a dialog that uses a PayChooseViewModel, built from the amount owed, as its data
 * context, focuses the recommend field once loaded and closes with a true result on confirm.
 */
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.SelfSale.ViewModel;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Controls;

namespace ZalvaVel.SelfSale.Views
{
    /// <summary>
    /// EpcPayChooseWindow.xaml 的交互逻辑
    /// </summary>
    public partial class EpcPayChooseWindow : CustomWindow
    {
        private PayChooseViewModel MainVM;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EpcPayChooseWindow(decimal obliAmount)
        {
            InitializeComponent();
            DataContext = MainVM = new PayChooseViewModel(obliAmount);
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // For a window shown with ShowDialog, setting DialogResult closes it and returns true
            // to the caller.
            DialogResult = true;
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            txtRecommend.Focus();
        }
    }
}
