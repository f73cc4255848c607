using System.Windows;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 年包销售单选择支付方式; 生成支付单后以DialogResult true关闭, 支付单号和二维码在DataContext里
    /// </summary>
    public partial class PurchasePackagePayChooiseWindow : CustomWindow
    {
        private PurchasePackagePayChooiseViewModel MainVM;

        public PurchasePackagePayChooiseWindow(string saleNo)
        {
            InitializeComponent();
            this.DataContext = MainVM = new PurchasePackagePayChooiseViewModel(saleNo);
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Sale details are fetched once the window has loaded, not in the constructor.
            MainVM.GetSaleInfo();
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.CreatePayNo())
            {
                // Setting DialogResult closes the modal window; if no pay number is created it
                // stays open for another try.
                this.DialogResult = true;
            }
        }
    }
}
