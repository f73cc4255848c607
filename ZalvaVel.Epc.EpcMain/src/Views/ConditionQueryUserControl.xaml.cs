/*
 * Handles the UI events of a condition-based part search view whose state lives in the
 * ConditionQueryViewModel created in the constructor and used as DataContext. Selecting a grid row
 * or switching tabs stores the row in vm.Cqpm and adds it to the replacement list. A double click
 * may switch the active manufacturer after an authorization check, then publishes an
 * EPCAccessoriesEvent through the Prism event aggregator with the row's image, group and brand
 * data. Other buttons open a description popup filled on a background task, a spec popup, and a
 * modal ExplainWindow.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Controls;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.EpcMain.ViewModel;
using ZalvaVel.Epc.Infrastructure.Base;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Epc.EpcMain.Views
{

    /// <summary>
    /// ConditionQueryUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class ConditionQueryUserControl : BaseUserControl
    {
        /// <summary>
        /// 行高
        /// </summary>
        double grActiveHeight = 20;

        /// <summary>
        /// Public and shared: the handlers read and write vm.Cqpm, vm.EpcMainVM and
        /// vm.PartDescList.
        /// </summary>
        public ConditionQueryViewModel vm;

        /// <summary>
        /// 初期化
        /// </summary>
        public ConditionQueryUserControl()
        {
            vm = new ConditionQueryViewModel();
            InitializeComponent();
            this.DataContext = vm;
            // TabCtrl and CondPop are handed over after InitializeComponent, because tbCtrl and
            // popCondResult are only created by it; assigning them earlier would pass null.
            vm.TabCtrl = tbCtrl;
            vm.CondPop = popCondResult;
        }

        /// <summary>
        /// Empty, so page changes from the pager do nothing in this view.
        /// </summary>
        private void pageUC_PageIndexChanging(int pageIndex)
        {
        }
        //替换信息
        /// <summary>
        /// 行選択事件
        /// </summary>
        private void gridConditionQuery_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The as cast yields null when nothing is selected, and that null is stored too, so
            // the view model's current row is cleared on deselection.
            vm.Cqpm = gridConditionQuery.SelectedItem as ConditionQueryPartModel;
            if (vm.Cqpm != null)
            {
                vm.AddToReplaceList(vm.Cqpm.PartCode, vm.Cqpm.ManufacturerId,vm.Cqpm.Part_Name_CN);
            }
        }
        /// <summary>
        /// 双击进入图画面
        /// </summary>
        private void gridConditionQuery_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            vm.Cqpm = gridConditionQuery.SelectedItem as ConditionQueryPartModel;
            // Rows with no ImageId, or ImageId "0", stop here before any manufacturer switch or
            // event.
            if (vm.Cqpm == null || string.IsNullOrWhiteSpace(vm.Cqpm.ImageId) || vm.Cqpm.ImageId == "0")
            {
                return;
            }
            //切换厂商
            if (vm.Cqpm.ManufacturerId != vm.EpcMainVM.SelectedManufacturer.FacId)
            {
                var man = vm.EpcMainVM.ManufacturerList.FirstOrDefault(P => P.FacId == vm.Cqpm.ManufacturerId);
                if (man != null)
                {
                    // A failed CheckAuth ends the whole double click, so nothing is published.
                    if (!vm.EpcMainVM.CheckAuth(man.AuthCode, false, false))
                    {
                        return;
                    }
                    // The flag is set before SelectedManufacturer is assigned, so it is already
                    // true while that assignment runs.
                    vm.EpcMainVM.IsCondQueryChange = true;
                    vm.EpcMainVM.SelectedManufacturer = man;
                    // Blocks the calling thread for half a second after the switch, before the row
                    // is checked again and the event built.
                    System.Threading.Thread.Sleep(500);
                }
            }
            // The same check is repeated after the switch, reading vm.Cqpm again.
            if (vm.Cqpm == null || string.IsNullOrWhiteSpace(vm.Cqpm.ImageId) || vm.Cqpm.ImageId == "0")
            {
                return;
            }
            EPCImagePartCodeModel p = new EPCImagePartCodeModel();
            p.ImageCode = vm.Cqpm.ImageId;
            p.PartCode = vm.Cqpm.PartCode;
            p.CatalogCode = vm.Cqpm.SeriesNo;
            p.MainGpCode = vm.Cqpm.MainGpCode;
            p.SubGpCode = vm.Cqpm.SubGpCode;
            p.PageNumber = vm.Cqpm.PageNumber;
            p.ImageDispCode = vm.Cqpm.ImageNumber;
            p.ImageSize = vm.Cqpm.ImageSize;
            p.ImageName = vm.Cqpm.ImageName;
            // BrandId is assigned here and again below from the same brandId.
            p.BrandId = vm.Cqpm.brandId;    
            p.Pots = vm.Cqpm.PartImageCode;
            p.GroupName = vm.Cqpm.GroupName;
            // Group id and brand number also go into the shared EpcGlobal.GlobalAd before
            // publishing.
            EpcGlobal.Instance.GlobalAd.GrpId = vm.Cqpm.GroupId;
            EpcGlobal.Instance.GlobalAd.BrandNumber = p.BrandId = vm.Cqpm.brandId;
            p.BrandName = vm.Cqpm.BrandName;
            p.GrpCode = vm.Cqpm.GroupId;
            p.GrpName = vm.Cqpm.GroupName;
            // IsFrom and EpcToImageModel are set to 2 before Publish, so they are in place when
            // subscribers receive p.
            vm.EpcMainVM.AccessoriesGraphicUC.VM.IsFrom = 2;
            EpcBase.EpcToImageModel = 2;
            EpcGlobal.Instance.IsDaldaraQueryFromScrap = false;
            // The aggregator is resolved from the ServiceLocator on each double click.
            IEventAggregator aggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            aggregator.GetEvent<EPCAccessoriesEvent>().Publish(p);
            // After publishing, the main view model's global main/sub group numbers and VIN are
            // cleared and IsNeedClearVin turned off.
            vm.EpcMainVM.GlobalConMainNum = string.Empty;
            vm.EpcMainVM.GlobalConSubNum = string.Empty;
            vm.EpcMainVM.IsNeedClearVin = false;
            vm.EpcMainVM.VINCode = string.Empty;
        }

        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus moves to the search button on every load.
            btnSearch.Focus();

            // 维修厂模式下配件查询界面不区分厂商统一隐藏价格
            if (ZalvaVel.Common.Views.Base.CommonGlobal.Instance.EpcTypeFlg == CommonGlobal.EpcTabShowType.WorkShop)
            {
                vm.EpcPriceVisible = Visibility.Collapsed;
                return;
            }
            else
            {
                // Price visibility is recomputed on each Loaded, so a change of EpcTypeFlg takes
                // effect the next time the control loads.
                vm.EpcPriceVisible = Visibility.Visible;
            }
        }

        private void filterGroup_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the search and is marked handled so it does not bubble to parent
            // elements.
            if (e.Key == Key.Return)
            {
                vm.Shearch();
                e.Handled = true;
            }
        }

        private void grid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passes the element actually hit (OriginalSource), not the grid itself.
            DataGridCopyColumn.SetDataGridCellFocus(e.OriginalSource);
        }

        /// <summary>
        /// Last handled tab index; -1 means none yet, so the first selection change always runs.
        /// </summary>
        int preTabIndex = -1;

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips events where the tab index is unchanged, such as SelectionChanged bubbling up
            // from a selector inside a tab.
            if (preTabIndex == tbCtrl.SelectedIndex)
                return;
            preTabIndex = tbCtrl.SelectedIndex;
            //这一段是为了能够在没有查询按钮点击时依然能够有替换信息，并为以后替换切换出去进入图回的时候保持状态
            vm.Cqpm = gridConditionQuery.SelectedItem as ConditionQueryPartModel;
            if (vm.Cqpm != null)
            {
                vm.AddToReplaceList(vm.Cqpm.PartCode, vm.Cqpm.ManufacturerId, vm.Cqpm.Part_Name_CN);
            }
        }

        /// <summary>
        /// 说明信息载入悬浮框载入事件
        /// </summary>
        private void Button_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
        }

        /// <summary>
        /// 显示说明弹窗
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Uses OriginalSource, so a click whose original element is not a Button does nothing.
            Button btn = e.OriginalSource as Button;
            if (btn != null)
            {
                // The popup opens at once; its list is cleared and refilled asynchronously below.
                pop.IsOpen = true;
                pop.PlacementTarget = btn;
                ConditionQueryPartModel model = btn.DataContext as ConditionQueryPartModel;
                if (model != null)
                {
                    //针对规格弹出窗口
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            vm.PartDescList.Clear();
                        }));
                        //说明弹出【状态域备注】实现说明SourceDe表示 1：配件替换说明 2：状态域备注 3：零件替换说明
                        List<ZalvaVel.SelviRio.WCFProxy.Models.DALDARAPartDescModel> partDescList = DataLoader.
                            GetDALDARAPartDescModelList(model.ManufacturerId, model.ManufacturerId, model.SeriesNo, model.MainGpCode,
                            model.SubGpCode, model.ImageCode, model.PageNumber, model.PartCode);
                        // A null or empty result leaves the list empty after the earlier Clear.
                        if (partDescList != null && partDescList.Count > 0)
                        {
                            foreach (var item in partDescList)
                            {
                                // One Invoke per item, so entries are added one at a time in
                                // result order.
                                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                {
                                    vm.PartDescList.Add(item);
                                }));
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// 获取配件功能参数
        /// </summary>
        private void GetPartFuncParam()
        {
            // Joins the distinct FacId values of all loaded manufacturers with commas, e.g. FacIds
            // "01", "02", "01" give "01,02".
            filterGroup.ManufacturerId = string.Join(",", vm.EpcMainVM.ManufacturerList.Select(P => P.FacId).Distinct());
        }

        private void filterGroup_GotFocus(object sender, RoutedEventArgs e)
        {
            // Recomputed on every focus, so it follows later changes to ManufacturerList.
            GetPartFuncParam();
        }

        /// <summary>
        /// 规格表示的点击按钮事件
        /// </summary>
        private void ButtonImage_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                // sender is the anchor for the popup, while the row data is read from the
                // DataContext of the OriginalSource button.
                Button imgBtn = e.OriginalSource as Button;
                // The spec popup only opens for rows bound to an DALDARAPartKitExtendModel; other rows
                // return.
                DALDARAPartKitExtendModel model = imgBtn.DataContext as DALDARAPartKitExtendModel;
                if (model == null) return;
                // Opens the spec popup anchored on btn, with a fixed code string and the row's
                // factory number, part number, brand and type.
                imgSpecUC.OpenPop(btn, "80000001", model.fac_number,
                    model.part_number, model.facbrand, model.fac_type);
            }
        }

        /// <summary>
        /// 说明显示
        /// </summary>
        private void btnPrType_Click(object sender, RoutedEventArgs e)
        {
            Button btn = e.OriginalSource as Button;
            if (btn != null)
            {
                ConditionQueryPartModel model = btn.DataContext as ConditionQueryPartModel;
                if (model != null)
                {
                    // ManufacturerId is passed both as manuId and facNum, with the row's
                    // PartDetailId and an empty VIN.
                    ExplainWindow win = new ExplainWindow(model.ManufacturerId, model.PartDetailId, model.ManufacturerId, "");
                    win.ShowInTaskbar = false;
                    win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    win.Owner = Application.Current.MainWindow;
                    // ShowDialog blocks until the window closes; it is owned by and centered on
                    // the main window.
                    win.ShowDialog();
                }
            }
        }

        private void btnDropdown_Click(object sender, RoutedEventArgs e)
        {
            // Opens the popup first, then asks the view model to fill the results.
            popCondResult.IsOpen = true;
            vm.ShowCondQueryResult();
        }

        private void btnReplace_Click(object sender, RoutedEventArgs e)
        {
            // Selecting tab index 1 raises TabControl_SelectionChanged, which adds the selected
            // row to the replacement list.
            tbCtrl.SelectedIndex = 1;
        }
    }
}
