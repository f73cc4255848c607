using System.Windows.Controls;
using ZalvaVel.Epc.SaleCart.ViewModel;

namespace ZalvaVel.Epc.SaleCart.Views
{
    /// <summary>
    /// 生成报价销售单; the client name starts as the one of the checked rows.
    /// </summary>
    public partial class AddSaleQuoteUserControl : UserControl
    {
        public AddSaleQuoteUserControl(string clientName)
        {
            InitializeComponent();
            this.DataContext = new AddSaleQuoteViewModel { SupplierName = clientName };
        }
    }
}
