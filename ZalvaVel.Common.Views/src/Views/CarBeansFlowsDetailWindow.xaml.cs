/*
 * Shows car bean flow records in three tabs: details, purchased packages and package use, each
 * paged by its own pager control. The constructor hands the three pagers to the view model. Each
 * pager's page-change handler copies that pager's PageIndex into the matching view-model index and
 * reloads that list. On load the business types are queried and both package pagers start at page
 * 1. The package lists are reloaded when their tab becomes selected.
 */
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 车豆流水统计窗口
    /// </summary>
    public partial class CarBeansFlowsDetailWindow : CustomWindow
    {
        /// <summary>
        /// viewModel
        /// </summary>
        private CarBeansFlowsDetailViewModel MainVM = null;

        /// <summary>
        /// Index of the last tab handled; it starts at 0, the details tab.
        /// </summary>
        int lastIndex = 0;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CarBeansFlowsDetailWindow()
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new CarBeansFlowsDetailViewModel();
            MainVM.PageUC = pgUc;
            MainVM.PurchasePackagePageUC = pgPurchasePackageUc;
            MainVM.PackageUsePageUC = pgPackageUseUc;
        }

        private void pgUc_PageIndexChanging(int pageIndex)
        {
            // Reads the pager's own PageIndex rather than the pageIndex argument.
            MainVM.PageIndex = pgUc.PageIndex;
            MainVM.LoadCarBeansDetails();
        }

        private void grid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Moves cell focus to the right-clicked element through DataGridCopyColumn.
            DataGridCopyColumn.SetDataGridCellFocus(e.OriginalSource);
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.QueryCarBeanBusinessType();
            //购买年包列表
            pgPurchasePackageUc.PageIndex = MainVM.PurchasePackagePageIndex = 1;
            //年包使用列表
            pgPackageUseUc.PageIndex = MainVM.PackageUsePageIndex = 1;
        }

        private void pgPurchasePackageUc_PageIndexChanging(int pageIndex)
        {
            MainVM.PurchasePackagePageIndex = pgPurchasePackageUc.PageIndex;
            MainVM.LoadPurchasePackageList();
        }

        private void pgPackageUseUc_PageIndexChanging(int pageIndex)
        {
            MainVM.PackageUsePageIndex = pgPackageUseUc.PageIndex;
            MainVM.LoadPackageUseList();
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from selectors inside the tabs, so comparing with
            // lastIndex skips reloading unless the tab itself changed.
            if (lastIndex == tbCtrl.SelectedIndex)
            {
                return;
            }
            if (tbCtrl.SelectedIndex == 1)
            {
                //购买年包列表
                MainVM.LoadPurchasePackageList();
            }
            else if (tbCtrl.SelectedIndex == 2)
            {
                //年包使用记录
                MainVM.LoadPackageUseList();
            }
            // Switching back to tab 0 reloads nothing here; the details list reloads through its
            // pager.
            lastIndex = tbCtrl.SelectedIndex;
        }
    }
}
