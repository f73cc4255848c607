using System.ComponentModel.Composition;
using System.Windows.Controls;
using ZalvaVel.Epc.PurchaseCart.ViewModel;

namespace ZalvaVel.Epc.PurchaseCart.Views
{
    /// <summary>
    /// 采购车页面, shown in MainWorkRegion under its export name
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("ZalvaVel.Epc.PurchaseCart.Views.MainUserControl")]
    public partial class MainUserControl : UserControl
    {
        private EpcPurchaseCartMainViewModel MainVM;

        public string ViewTitle
        {
            get { return "ZalvaVel.Epc.PurchaseCart.Views.MainUserControl"; }
        }

        public MainUserControl()
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new EpcPurchaseCartMainViewModel();
            MainVM.PageUC = pgUc;
            MainVM.GetAllUsers();
            MainVM.GetStatusList();
            MainVM.Init();
        }

        /// <summary>
        /// 翻页: the chosen page is queried again with the current conditions.
        /// </summary>
        private void pgUc_PageIndexChanging(int pageIndex)
        {
            MainVM.PageIndex = pageIndex;
            MainVM.SearchBuyCart();
        }
    }
}
