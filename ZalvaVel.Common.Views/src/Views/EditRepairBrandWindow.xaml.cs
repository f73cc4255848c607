/*
 * Lets the user pick repair brands and their vehicles, then save the choice. Once the window is
 * loaded, the view model's brand list is fetched. Each list can be narrowed with a
 * case-insensitive name filter applied to its default collection view. A brand checkbox click
 * records that brand as SelectedBrand and sets every vehicle to its state. A vehicle click updates
 * the select-all box, the brand's check state and the view model's vehicle cache. Confirm closes
 * with true only when SaveSettings succeeds.
 */
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Models;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// EditRepairBrandWindow.xaml 的交互逻辑
    /// </summary>
    public partial class EditRepairBrandWindow : CustomWindow
    {
        /// <summary>
        /// The same instance is the DataContext, so XAML bindings and these handlers read and write
        /// the same lists, filters and selection state.
        /// </summary>
        EditRepairBrandViewModel vm;
        public EditRepairBrandWindow()
        {
            this.InitializeComponent();
            this.DataContext = vm = new EditRepairBrandViewModel();
        }
        /// <summary>
        /// 窗体加载时拉取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs in Loaded, so the brand list is requested once the window has been loaded
            // rather than in the constructor.
            vm.GetBrandList();            
        }

        /// <summary>
        /// 查询品牌库
        /// </summary>
        private void FilterBrand()
        {            
            // With an empty list nothing is touched, so whatever filter the view already had stays
            // in place.
            if (vm.BrandList.Count > 0)
            {
                // 查询输入框非空时过滤
                ICollectionView collection = CollectionViewSource.GetDefaultView(this.vm.BrandList);
                if (collection != null)
                {
                    var filterStr = this.vm.BrandNameFilter;
                    // A blank or whitespace filter removes the predicate, so every brand shows
                    // again.
                    if (string.IsNullOrWhiteSpace(filterStr))
                    {
                        collection.Filter = null;
                    }
                    else
                    {
                        // Matching is a case-insensitive substring test: filter "ab" keeps "Abc"
                        // because "ABC" contains "AB". Rows that are not RepairBrandNameModel, or
                        // whose name is blank, are hidden.
                        collection.Filter = x =>
                        {
                            var pa = x as RepairBrandNameModel;
                            if (pa == null) return false;
                            if (!string.IsNullOrWhiteSpace(pa.name) && pa.name.ToUpper().Contains(filterStr.ToUpper()))
                            { return true; }
                            return false;
                        };
                    }
                    // Refresh makes the view re-run the predicate over the current items.
                    collection.Refresh();
                }
            }
        }

        /// <summary>
        /// 监听输入框变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBrand_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The filter is reapplied on every text change as well as from the query button.
            FilterBrand();            
        }

        /// <summary>
        /// 查询车辆库
        /// </summary>
        private void FilterVehicle()
        {            
            // Same steps as FilterBrand, but over VehicleList with SpecNameFilter and
            // RepairVehicleNameModel rows.
            if (vm.VehicleList.Count > 0)
            {
                // 查询输入框非空时过滤
                ICollectionView collection = CollectionViewSource.GetDefaultView(this.vm.VehicleList);
                if (collection != null)
                {
                    var filterStr = this.vm.SpecNameFilter;
                    if (string.IsNullOrWhiteSpace(filterStr))
                    {
                        collection.Filter = null;
                    }
                    else
                    {
                        collection.Filter = x =>
                        {
                            var pa = x as RepairVehicleNameModel;
                            if (pa == null) return false;
                            if (!string.IsNullOrWhiteSpace(pa.name) && pa.name.ToUpper().Contains(filterStr.ToUpper()))
                            { return true; }
                            return false;
                        };
                    }
                    collection.Refresh();
                }
            }
        }

        /// <summary>
        /// 监听输入框变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSpec_TextChanged(object sender, TextChangedEventArgs e)
        {
            FilterVehicle();
        }

        /// <summary>
        /// 品牌查询按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrandQuery_Click(object sender, RoutedEventArgs e)
        {
            FilterBrand();
        }

        /// <summary>
        /// 车辆查询按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSpecQuery_Click(object sender, RoutedEventArgs e)
        {
            FilterVehicle();
        }

        /// <summary>
        ///  车辆库选择单选框选择（品牌库）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxBrand_Click(object sender, RoutedEventArgs e)
        {
            // The clicked checkbox's DataContext is the brand row; keeping it as SelectedBrand
            // lets later vehicle clicks update that brand's check state.
            this.vm.SelectedBrand = (e.OriginalSource as System.Windows.Controls.CheckBox).DataContext as RepairBrandNameModel;
            // The brand's new check state is copied to every vehicle, and then the select-all box
            // is recomputed from the result.
            this.vm.CheckAllVehicle(this.vm.SelectedBrand.IsChecked);
            this.vm.IsAllSpecChecked = this.vm.CheckAllStatus();
        }

        /// <summary>
        /// 车辆库选择单选框选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxSpec_Click(object sender, RoutedEventArgs e)
        {
            // Recomputes select-all first. The brand line below requires SelectedBrand to have
            // been set by an earlier brand click, and it marks the brand checked when at least one
            // vehicle is checked.
            this.vm.IsAllSpecChecked = this.vm.CheckAllStatus();

            // 判断当前品牌下是否有选中的车辆，如果有则选中；没有则取消选中
            this.vm.SelectedBrand.IsChecked = this.vm.VehicleList.Count(P => P.IsChecked == true) > 0 ? true : false;
            // The cache follows individual vehicle clicks: a checked row is added and an unchecked
            // row is removed. The select-all and brand handlers do not call these cache methods.
            var element = e.OriginalSource as System.Windows.Controls.CheckBox;
            if (element != null)
            {
                // 保存选中车辆id信息
                var vehicle = element.DataContext as RepairVehicleNameModel;
                if (vehicle != null)
                {
                    // 保存选中车辆id信息
                    if (vehicle.IsChecked)
                    {
                        this.vm.AddVehicleCache(vehicle);
                    }
                    else
                    {
                        this.vm.RemoveVehicleCache(vehicle);
                    }
                }
            }
        }

        /// <summary>
        /// 全选车辆库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckAllSpec_Click(object sender, RoutedEventArgs e)
        {
            // Applies the bound IsAllSpecChecked value to every vehicle through CheckAllVehicle.
            this.vm.CheckAllVehicle(vm.IsAllSpecChecked);
        }

        /// <summary>
        /// 点击确认按钮（保存）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // When SaveSettings returns false the window stays open; on success a message is shown
            // first, then the dialog closes.
            if (vm.SaveSettings())
            {
                // 提示保存成功
                Epc.Models.TopInfo.TopMessage.Info("保存成功");
                this.DialogResult = true;
            }
        }
        /// <summary>
        /// 品牌车种查找范围窗体关闭方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog, and ShowDialog returns false to the caller.
            this.DialogResult = false;
        }
        
    }
}
