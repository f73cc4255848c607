/*
 * Drives the catalog-query screen. Clicking a condition radio button, or double-clicking a catalog
 * entry, first passes the manufacturer authorization check. It then resolves one series number
 * from the row's comma-separated Series_Numbers, asking the user to pick a year model in a popup
 * when there are several. With a series number, the handlers publish a query condition through the
 * view model, rewrite the breadcrumb NavigatorList shared with EpcMainVM so its last entry is the
 * new choice with its arrow hidden, and copy brand and series codes into EpcGlobal.
 */
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.EpcMain.ViewModel;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// CatalogQuery.xaml 的交互逻辑
    /// </summary>
    public partial class CatalogQueryUserControl : UserControl
    {
        public CatalogQueryViewModel vm;
        public CatalogQueryUserControl()
        {
            vm = new CatalogQueryViewModel();
            InitializeComponent();
            this.DataContext = vm;
            // lstCondition is a XAML-named element that exists only after InitializeComponent, so
            // the view model receives it here.
            vm.LstCondition = lstCondition;
        }
        #region 事件
        /// <summary>
        /// 筛选条件的选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            // Authorization for the selected manufacturer is checked before anything changes; a
            // refusal leaves the navigator and the query untouched.
            if (!vm.EpcMainVM.CheckAuth(vm.EpcMainVM.SelectedManufacturer.AuthCode, false, true))
                return;
            var radio = e.OriginalSource as RadioButton;
            if (radio != null)
            {
                var Model = radio.DataContext as EPCConditionModel;
                // Series_NOS must be set before GetSeriesNO, which reads it and writes
                // vm.SeriesNO; an empty SeriesNO afterwards ends the click.
                vm.Series_NOS = Model.Series_Numbers;
                GetSeriesNO();
                if (string.IsNullOrWhiteSpace(vm.SeriesNO))
                    return;
                if (Model != null)
                {
                    vm.PublisMainSub(Model);
                    if (vm.EpcMainVM.NavigatorList.Count > 0)
                    {
                        // Navigator entries are keyed by FilterCode, the string form of the enum
                        // member's GetHashCode; an earlier car-attribute entry is dropped so only
                        // one exists.
                        var navModel = vm.EpcMainVM.NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.CarattrType.GetHashCode().ToString());
                        if (navModel != null)
                        {
                            vm.EpcMainVM.NavigatorList.Remove(navModel);
                        }
                        // The entry that stops being last gets its arrow shown, and the newly
                        // added last entry then hides its arrow, so only the final breadcrumb
                        // lacks one.
                        vm.EpcMainVM.NavigatorList[vm.EpcMainVM.NavigatorList.Count - 1].ArrowVisible = Visibility.Visible;
                        vm.EpcMainVM.NavigatorList.Add(new EPCNavigationModel()
                        {
                            FilterCode = TypeEnum.CarattrType.GetHashCode().ToString(),
                            Code = Model.ModelId,
                            Name = Model.ModelDes,
                            ArrowVisible = Visibility.Visible
                        });
                        vm.EpcMainVM.NavigatorList[vm.EpcMainVM.NavigatorList.Count - 1].ArrowVisible = Visibility.Collapsed;

                    }
                    vm.EpcMainVM.BottomNavVisible = Visibility.Collapsed;
                    // Runs after the navigator is rewritten, so the brand and series codes it
                    // reads come from the updated list.
                    GetBrandAndSeries();
                    EpcGlobal.Instance.IsDaldaraQueryFromScrap = false;
                    vm.EpcMainVM.CondVisible = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// 目录的选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstCatalog_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (!vm.EpcMainVM.CheckAuth(vm.EpcMainVM.SelectedManufacturer.AuthCode, false, true))
                return;
            try
            {
                var vModel = (e.OriginalSource as FrameworkElement).DataContext as EPCCustomerModel;
                if (vModel == null)
                    return;
                // SequenceList describes the filter levels; CanClick decides whether
                // double-clicking a row of this level starts a query at all.
                var sequenceList = EpcBase.SequenceList.FirstOrDefault(P => P.Code == vModel.FilterCode);
                vm.Series_NOS = vModel.Series_Numbers;
                if (sequenceList.CanClick)
                {
                    GetSeriesNO();
                    if (string.IsNullOrWhiteSpace(vm.SeriesNO))
                        return;
                    vm.EpcMainVM.GlobalConSeriesNum = vm.SeriesNO;
                    AddNavigator(vModel);
                    // If a year level is in the breadcrumbs but has no code, the user is warned
                    // and nothing is published; with no year level the condition gets an empty
                    // Years.
                    var yearNavgation = vm.EpcMainVM.NavigatorList.FirstOrDefault(n => n.FilterCode == TypeEnum.YearType.GetHashCode().ToString());
                    if (yearNavgation != null)
                    {
                        if (string.IsNullOrWhiteSpace(yearNavgation.Code))
                        {
                            TopMessage.Warn("请选择年款");
                            return;
                        }

                    }
                    vm.PublisMainSub(new EPCConditionModel()
                    {
                        Years = yearNavgation == null ? string.Empty : yearNavgation.Code,
                    });
                    vm.EpcMainVM.BottomNavVisible = Visibility.Collapsed;
                    GetBrandAndSeries();
                    EpcGlobal.Instance.IsDaldaraQueryFromScrap = false;
                    vm.EpcMainVM.CondVisible = Visibility.Visible;
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Turns vm.Series_NOS into a single vm.SeriesNO. An empty Series_NOS leaves SeriesNO as it
        /// was, and a single value such as "S1" is used directly. Several values, such as "S1,S2",
        /// become "|S1|,|S2|" once the trailing comma is trimmed. That text is looked up with
        /// GetCatalog for the selected manufacturer and factory, and the results are listed in a
        /// picker popup. Its confirm callback takes SeriesNO from the selected row, and its cancel
        /// callback empties it.
        /// </summary>
        void GetSeriesNO()
        {
            if (string.IsNullOrWhiteSpace(vm.Series_NOS))
                return;
            var arryclist = vm.Series_NOS.Split(',');

            if (arryclist != null && arryclist.Length < 2)
            {
                vm.SeriesNO = arryclist[0];
            }
            else
            {
                string seriesNoStr = string.Empty;
                foreach (var str in arryclist)
                {
                    seriesNoStr += string.Format("|{0}|,", str);
                }
                // Cleared before the lookup so that no rows, or closing the popup without a valid
                // pick, leaves SeriesNO empty and the callers stop.
                vm.SeriesNO = "";
                var list = Common.DataLoader.GetCatalog(vm.EpcMainVM.SelectedManufacturer.ManuId, seriesNoStr.TrimEnd(','), vm.EpcMainVM.SelectedManufacturer.FacId);
                if (list == null || list.Length == 0)
                    return;
                var viewModel = new ChoiceCatalogViewModel();
                foreach (var item in list)
                {
                    // Each row shows the series number, its alias and a begin-end year range;
                    // begin 2010 and end 2015 give "2010-2015".
                    viewModel.ChoiceCatalogList.Add(new ChoiceCatalogModel()
                    {
                        Series_Number = item.series_number,
                        Series_Name = item.series_aliase,
                        YearName = item == null ? "" : string.Format("{0}-{1}", item.model_beginyear, item.model_endyear)
                    });
                }
                ChoiceCatalogCodeUseControl uc = new ChoiceCatalogCodeUseControl(viewModel);
                ZalvaVel.Common.Views.Views.PopWindow.Instance.Open(uc, "选择年款", new Size(400, 230), () =>
                {
                    ZalvaVel.Common.Views.Views.PopWindow.Instance.IsExcuteEnter = true;
                    var chioceCatalog = uc.dgcatalog.SelectedItem as ChoiceCatalogModel;
                    if (chioceCatalog != null)
                    {
                        vm.SeriesNO = chioceCatalog.Series_Number;
                    }
                    else
                    {
                        TopMessage.Error("请选择年款");
                        ZalvaVel.Common.Views.Views.PopWindow.Instance.IsExcuteEnter = false;
                        vm.SeriesNO = "";
                    }
                }, () =>
                {
                    vm.SeriesNO = "";
                });
            }

        }

        /// <summary>
        /// 添加导航条目
        /// </summary>
        void AddNavigator(EPCCustomerModel AModel)
        {
            // Keeps one breadcrumb per FilterCode. A new level is appended, while an existing
            // level is removed together with every entry after it before the new choice is
            // appended. For example, with [Brand, Series, Year] a new Series pick gives idx 1, so
            // Series and Year go and the new Series is added.
            var currentNavigator = vm.EpcMainVM.NavigatorList.FirstOrDefault(n => n.FilterCode == AModel.FilterCode);
            if (currentNavigator == null)
                vm.EpcMainVM.NavigatorList.Add(new EPCNavigationModel()
                {
                    FilterCode = AModel.FilterCode,
                    Code = AModel.Code,
                    Name = AModel.Name,
                    ArrowVisible = Visibility.Visible
                });
            else
            {
                int idx = vm.EpcMainVM.NavigatorList.IndexOf(currentNavigator);
                int count = vm.EpcMainVM.NavigatorList.Count;
                for (int i = idx; i < count; i++)
                {
                    vm.EpcMainVM.NavigatorList.RemoveAt(idx);
                }
                // CatalogSource is trimmed from its end, keeping indices 0 through idx+1; idx 1
                // with five sources removes indices 4 and 3 and keeps three.
                for (int i = vm.CatalogSource.Count - 1; i > idx + 1; i--)
                {
                    vm.CatalogSource.RemoveAt(i);
                }
                vm.EpcMainVM.NavigatorList.Add(new EPCNavigationModel()
                {
                    FilterCode = AModel.FilterCode,
                    Code = AModel.Code,
                    Name = AModel.Name,
                    ArrowVisible = Visibility.Visible
                });
            }
            vm.EpcMainVM.NavigatorList[vm.EpcMainVM.NavigatorList.Count - 1].ArrowVisible = Visibility.Collapsed;
        }

        private void lstCatalog_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the catalog list clears a previously entered VIN; IsNeedClearVin is set to
            // false first, so it already holds false when VINCode changes.
            if (!string.IsNullOrWhiteSpace(vm.EpcMainVM.VINCode))
            {
                vm.EpcMainVM.IsNeedClearVin = false;
                vm.EpcMainVM.VINCode = "";
            }
        }

        /// <summary>
        /// 获取品牌和车系id
        /// </summary>
        void GetBrandAndSeries()
        {
            // Copies the Code of the brand and series breadcrumbs into EpcGlobal.GlobalAd; a
            // missing level leaves the earlier global value unchanged.
            var brandModel = vm.EpcMainVM.NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.BrandType.GetHashCode().ToString());
            if (brandModel != null)
            {
                EpcGlobal.Instance.GlobalAd.BrandNumber = brandModel.Code;
            }
            var grpIdModel = vm.EpcMainVM.NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.SeriesType.GetHashCode().ToString());
            if (grpIdModel != null)
            {
                EpcGlobal.Instance.GlobalAd.GrpId = grpIdModel.Code;
            }
        }
        #endregion
    }
}
