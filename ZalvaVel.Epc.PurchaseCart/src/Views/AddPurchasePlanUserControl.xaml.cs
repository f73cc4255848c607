using System.Windows.Controls;
using ZalvaVel.Epc.PurchaseCart.ViewModel;

namespace ZalvaVel.Epc.PurchaseCart.Views
{
    /// <summary>
    /// 生成采购计划单; the supplier starts as the one of the checked rows.
    /// </summary>
    public partial class AddPurchasePlanUserControl : UserControl
    {
        public AddPurchasePlanUserControl(string supplierName)
        {
            InitializeComponent();
            this.DataContext = new AddPurchasePlanViewModel { SupplierName = supplierName };
        }
    }
}
