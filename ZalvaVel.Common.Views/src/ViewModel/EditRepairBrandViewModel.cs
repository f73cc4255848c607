/*
 * Lets the user pick vehicle brands and the series under each brand, then saves that choice to a
 * remote service. VehicleCheckedList is a cache of checked series across all brands, matched by
 * series id. GetBrandList seeds it from saved settings, GetVehicle reads it whenever a brand's
 * series are shown, and CheckAllVehicle changes it through AddVehicleCache and RemoveVehicleCache.
 * Selecting a brand reloads VehicleList for that brand, and SaveSettings turns each checked brand
 * and its cached series into rows. GetBrandList should run first, since it fills the cache and
 * brand list and selects the first brand.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class EditRepairBrandViewModel : NotificationObject
    {
        public EditRepairBrandViewModel()
        {
            BrandList = new ObservableCollection<RepairBrandNameModel>();
            VehicleList = new ObservableCollection<RepairVehicleNameModel>();
            VehicleCheckedList = new List<RepairVehicleNameModel>();
        }

        private ObservableCollection<RepairBrandNameModel> _BrandList;
        /// <summary>
        /// 车型品牌列表
        /// </summary>
        public ObservableCollection<RepairBrandNameModel> BrandList
        {
            get { return _BrandList; }
            set
            {
                if (_BrandList == value)
                {
                    return;
                }
                _BrandList = value;
                RaisePropertyChanged("BrandList");
            }
        }

        private RepairBrandNameModel _SelectedBrand;
        /// <summary>
        /// 当前选中的车辆品牌
        /// </summary>
        public RepairBrandNameModel SelectedBrand
        {
            get { return _SelectedBrand; }
            set
            {
                // Selecting the same brand again does nothing. A different brand resets the
                // select-all flag and reloads its series, which queries the service each time.
                if (_SelectedBrand == value)
                {
                    return;
                }
                _SelectedBrand = value;
                RaisePropertyChanged("SelectedBrand");

                // Reset first so a brand with no series leaves select-all off, because GetVehicle
                // only recomputes the flag when series are found.
                IsAllSpecChecked = false;
                GetVehicle();
            }
        }

        private string _BrandNameFilter;
        /// <summary>
        /// 品牌过滤名称
        /// </summary>
        public string BrandNameFilter
        {
            get { return _BrandNameFilter; }
            set
            {
                if (_BrandNameFilter == value)
                {
                    return;
                }
                _BrandNameFilter = value;
                RaisePropertyChanged("BrandNameFilter");
            }
        }

        private string _SpecNameFilter;
        /// <summary>
        /// 规格型号过滤名称
        /// </summary>
        public string SpecNameFilter
        {
            get { return _SpecNameFilter; }
            set
            {
                if (_SpecNameFilter == value)
                {
                    return;
                }
                _SpecNameFilter = value;
                RaisePropertyChanged("SpecNameFilter");
            }
        }

        private bool _IsAllSpecChecked;
        /// <summary>
        /// 是否全选
        /// </summary>
        public bool IsAllSpecChecked
        {
            get { return _IsAllSpecChecked; }
            set
            {
                if (_IsAllSpecChecked == value)
                {
                    return;
                }
                _IsAllSpecChecked = value;
                RaisePropertyChanged("IsAllSpecChecked");
            }
        }

        private ObservableCollection<RepairVehicleNameModel> _VehicleList;
        /// <summary>
        /// 车型列表
        /// </summary>
        public ObservableCollection<RepairVehicleNameModel> VehicleList
        {
            get { return _VehicleList; }
            set
            {
                if (_VehicleList == value)
                {
                    return;
                }
                _VehicleList = value;
                RaisePropertyChanged("VehicleList");
            }
        }

        /// <summary>
        /// 车型选中列表
        /// </summary>
        public List<RepairVehicleNameModel> VehicleCheckedList { get; set; }

        #region 方法

        /// <summary>
        /// 获取品牌列表
        /// </summary>
        public void GetBrandList()
        {
            //取车辆设置
            var list = BaseWcfDataLoader.Instance.QueryBrandSettingParameter();
            // Saved settings seed the cache as checked series, using series ids as ids and brand
            // ids as makeId, before any brand is shown.
            if (list != null)
            {
                foreach (var item in list)
                {
                    AddVehicleCache(new RepairVehicleNameModel()
                    {
                        id = item.series_id,
                        name = item.series_name,
                        makeId = item.brand_id,
                        IsChecked = true
                    });
                }
            }
            //获取厂商
            var vehicles = BaseWcfDataLoader.Instance.SearchBrand("");
            // A brand starts checked when any cached series belongs to it, that is, when a saved
            // series has makeId equal to this brand's id.
            if (vehicles?.Count > 0)
            {
                foreach (var item in vehicles)
                {
                    BrandList.Add(new RepairBrandNameModel()
                    {
                        id = item.id,
                        brandName = item.brandName,
                        factory_no = item.factory_no,
                        name = item.name,
                        IsChecked = VehicleCheckedList.FirstOrDefault(P => P.makeId == item.id) != null
                    });
                }
                // Selecting the first brand runs GetVehicle through the setter. With no brands,
                // nothing is selected.
                SelectedBrand = BrandList.FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取车辆列表
        /// </summary>
        public void GetVehicle()
        {
            // Needs SelectedBrand to be non-null. Series objects are created fresh on every load,
            // and their checked state is read from the cached entry with the same id.
            VehicleList.Clear();
            var vehicles = BaseWcfDataLoader.Instance.SearchVehicle(SelectedBrand.id, "");
            if (vehicles?.Count > 0)
            {
                foreach (var item in vehicles)
                {
                    var vehicle = new RepairVehicleNameModel()
                    {
                        id = item.id,
                        makeId = item.makeId,
                        name = item.name,
                    };
                    vehicle.IsChecked = GetVehicleStatus(item.id);
                    VehicleList.Add(vehicle);
                }
                // Select-all is on only when every loaded series is checked.
                IsAllSpecChecked = CheckAllStatus();
            }
        }

        /// <summary>
        /// 设置全选
        /// </summary>
        /// <param name="isChecked"></param>
        public void CheckAllVehicle(bool isChecked)
        {
            // Applies the same state to every shown series and mirrors it into the cache. The
            // brand is then checked when any of its shown series is checked, so unchecking all
            // also clears the brand.
            foreach (var item in VehicleList)
            {
                item.IsChecked = isChecked;
                if (isChecked)
                    AddVehicleCache(item);
                else
                    RemoveVehicleCache(item);
            }

            if (SelectedBrand != null)
                SelectedBrand.IsChecked = VehicleList.Count(P => P.IsChecked) > 0;
        }

        /// <summary>
        /// 检查全选状态
        /// </summary>
        public bool CheckAllStatus()
        {
            // An empty list returns false, so select-all is never on for a brand without series.
            if (VehicleList.Count > 0)
            {
                if (VehicleList.Count == VehicleList.Count(P => P.IsChecked == true))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 添加选中项
        /// </summary>
        /// <param name="model"></param>
        public void AddVehicleCache(RepairVehicleNameModel model)
        {
            // Duplicate ids are ignored, so the first object cached for an id stays in the list.
            var checkModel = VehicleCheckedList.FirstOrDefault(P => P.id == model.id);
            if (checkModel == null)
            {
                VehicleCheckedList.Add(model);
            }
        }

        /// <summary>
        /// 移除选中项
        /// </summary>
        /// <param name="model"></param>
        public void RemoveVehicleCache(RepairVehicleNameModel model)
        {
            // Removes the cached entry by id, which may be a different object from the one passed
            // in.
            var checkModel = VehicleCheckedList.FirstOrDefault(P => P.id == model.id);
            if (checkModel != null)
            {
                VehicleCheckedList.Remove(checkModel);
            }
        }

        /// <summary>
        /// 获取选中状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetVehicleStatus(string id)
        {
            // Returns the cached entry's own IsChecked value. An id that is not in the cache reads
            // as false.
            var model = VehicleCheckedList.FirstOrDefault(P => P.id == id);
            if (model != null)
            {
                return model.IsChecked;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 保存车型品牌设置
        /// </summary>
        public bool SaveSettings()
        {
            #region 验证
            // Only checked brands are saved. If none are checked, saving stops with a warning.
            var brandModels = BrandList.Where(P => P.IsChecked).ToList();
            if (brandModels.Count == 0)
            {
                TopMessage.Warn("未选择车型品牌");
                return false;
            }
            #endregion

            List<RepairBrandJsonModel> brandList = new List<RepairBrandJsonModel>();
            foreach (var brand in brandModels)
            {
                // Each cached series of a checked brand adds one row, so a brand with two cached
                // series adds two rows and a checked brand with none adds nothing.
                var vehicles = VehicleCheckedList.Where(P => P.makeId == brand.id).ToList();
                if (vehicles?.Count > 0)
                {
                    foreach (var item in vehicles)
                    {
                        brandList.Add(new RepairBrandJsonModel()
                        {
                            manufacturer_id = brand.factory_no,
                            manufacturer_name = brand.brandName,
                            brand_id = brand.id,
                            brand_name = brand.name,
                            series_id = item.id,
                            series_name = item.name
                        });
                    }
                }
            }

            // The result is whatever SettingBrandInfo returns for the whole list.
            var model = new RepairBrandModel();
            model.repair_brand = brandList;
            return BaseWcfDataLoader.Instance.SettingBrandInfo(model);
        }
        #endregion
    }
}
