/*
 * Payment window that backs its bindings with an AdPayViewModel, which gets the total price and
 * both order numbers in the constructor. ShowCode runs once the window has loaded, and StopTimer
 * runs when it closes.
 */
using ZalvaVel.Controls;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using System.Windows;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// AdPayWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AdPayWindow : CustomWindow
    {
        public AdPayViewModel MainVM
        {
            get;
            private set;
        }
        public AdPayWindow(decimal totalPrice, string payNo, string saleNo)
        {
            InitializeComponent();
            DataContext = MainVM = new AdPayViewModel();
            MainVM.SetPayOrder(totalPrice, saleNo, payNo);
        }
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs after load, by which time SetPayOrder has already given the view model the
            // order data.
            MainVM.ShowCode();
        }
        private void CustomWindow_Closed(object sender, System.EventArgs e)
        {
            // An abandoned payment stops polling once its window is closed.
            MainVM.StopTimer();
        }
    }
}
