/*
 * Sale dialog that starts a PartsSaleViewModel with the given price and VIN. OK sets DialogResult
 * to true, which closes a window opened with ShowDialog.
 */
using System.Windows;
using ZalvaVel.Controls;
using ZalvaVel.Epc.EpcMain.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// 配件销售(客户、车型、售价、数量)
    /// </summary>
    public partial class PartsSaleWindow : BaseWindow
    {
        public PartsSaleWindow(decimal salePrice, string vinCode)
        {
            InitializeComponent();
            DataContext = new PartsSaleViewModel { SalePrice = salePrice, VinCode = vinCode };
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
