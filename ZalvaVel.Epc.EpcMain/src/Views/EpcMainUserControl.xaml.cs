/*
 * MEF-exported main catalogue view, created anew for each import, which receives EpcMainViewModel
 * through its constructor. The constructor gives that view model references to the named child
 * controls and sub-views. It also gives each sub-view's view model the same EpcMainViewModel
 * instance, which is how the sub-views reach one another. The handlers only pass keyboard and
 * selection input on to the view model.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.Epc.EpcMain.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// 原厂目录主界面(MainWorkRegion 中的 "/EpcMainUserControl")
    /// </summary>
    [Export("EpcMainUserControl")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EpcMainUserControl : UserControl
    {
        private readonly EpcMainViewModel MainVM;

        /// <summary>
        /// 关闭时按此名称从 MainWorkRegion 移除
        /// </summary>
        public string ViewTitle
        {
            get { return "EpcMainUserControl"; }
        }

        [ImportingConstructor]
        public EpcMainUserControl(EpcMainViewModel vm)
        {
            InitializeComponent();
            // The wiring has to follow InitializeComponent, because that call creates the named
            // fields; before it they are all null.
            DataContext = MainVM = vm;
            vm.tabEpc = tabEpc;
            vm.CataLogQueryUC = catalogQueryUC;
            vm.MainSubGroupUC = mainSubGroupUC;
            vm.AccessoriesGraphicUC = accessoriesGraphicUC;
            vm.ConditionQueryUC = conditionQueryUC;
            vm.PartQueryUC = partQueryUC;
            vm.DescQueryUC = descQueryUC;
            vm.ComPartUC = comPartUC;
            vm.ImgBrowerUC = imgBrowerUC;
            vm.NavListBox = lstNav;
            vm.PopupLen = popLen;
            vm.VinTextBox = VinFilterUC;
            vm.PopVersion = popVersion;
            vm.PopCarInfo = popCarInfo;
            vm.TxtVerificationCode = txtVerificationCode;
            // Every child view model gets this same instance, and a sub-view left out here would
            // have a null EpcMainVM.
            catalogQueryUC.vm.EpcMainVM = vm;
            mainSubGroupUC.vm.EpcMainVM = vm;
            accessoriesGraphicUC.VM.EpcMainVM = vm;
            conditionQueryUC.vm.EpcMainVM = vm;
            comPartUC.MainVM.EpcMainVM = vm;
            descQueryUC.MainVM.EpcMainVM = vm;
            partQueryUC.MainVM.EpcMainVM = vm;
        }

        private void cmbManufacturer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MainVM.LoadManufacturer();
        }

        private void VinFilterUC_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return starts VIN analysis, and other keys are ignored.
            if (e.Key == Key.Return)
            {
                MainVM.AnalyzeEpcVinCode();
            }
        }

        private void txtCond_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                MainVM.QuickQuery(MainVM.CondText, "1");
            }
        }

        /// <summary>
        /// 部件组联想按当前厂商和车系查询
        /// </summary>
        private void filterFunc_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // Set on every focus so suggestions follow the current manufacturer and series. FacId
            // falls back to an empty string when no manufacturer is selected.
            filterFunc.ManufacturerId = MainVM.SelectedManufacturer == null ? "" : MainVM.SelectedManufacturer.FacId;
            filterFunc.SeriesNumber = MainVM.QueryCondition.Series;
        }

        /// <summary>
        /// 进入通用件页时加载通用件系统
        /// </summary>
        private void tabEpc_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from selectors nested inside the tabs, so e.Source is
            // checked to react only to tabEpc itself. Index 2 is the third tab.
            if (e.Source == tabEpc && tabEpc.SelectedIndex == 2)
            {
                comPartUC.MainVM.LoadSysList();
            }
        }
    }
}
