/*
 * Opens the cash-out management view with a fresh CashOutViewModel as DataContext. Once loaded, it
 * queries the current company profit info and then requests the mini code, in that order.
 */
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Controls;
using System.Windows;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 车豆提现管理窗口
    /// </summary>
    public partial class CashOutWindow : CustomWindow
    {
        /// <summary>
        /// viewModel
        /// </summary>
        private CashOutViewModel MainVM = null;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CashOutWindow()
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new CashOutViewModel();

        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.QueryCurrentCompanyProfitInfo();
            MainVM.GetMiniCode();
        }
    }
}
