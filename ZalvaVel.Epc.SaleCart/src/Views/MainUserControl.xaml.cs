using System.ComponentModel.Composition;
using System.Windows.Controls;
using ZalvaVel.Epc.SaleCart.ViewModel;

namespace ZalvaVel.Epc.SaleCart.Views
{
    /// <summary>
    /// 销售车页面, shown in MainWorkRegion under its export name
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("ZalvaVel.Epc.SaleCart.Views.MainUserControl")]
    public partial class MainUserControl : UserControl
    {
        private SaleCartMainViewModel MainVM;

        public string ViewTitle
        {
            get { return "ZalvaVel.Epc.SaleCart.Views.MainUserControl"; }
        }

        public MainUserControl()
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new SaleCartMainViewModel();
            MainVM.PageUC = pgUc;
            MainVM.GetStatusList();
            MainVM.Init();
        }

        /// <summary>
        /// 翻页: the chosen page is queried again with the current conditions.
        /// </summary>
        private void pgUc_PageIndexChanging(int pageIndex)
        {
            MainVM.PageIndex = pageIndex;
            MainVM.SearchSaleCart();
        }
    }
}
