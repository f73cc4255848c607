/*
 * Holds the brand filter list for a settings view, with each entry's checked state, a count of
 * checked entries and a flag for whether all are checked. LoadSettings fills the list from
 * BaseWcfDataLoader, and SaveSettings writes the checked entries back through it. CheckAllStatus
 * and GetCheckStatus recompute CheckedCnt and IsAllChecked from the entries. The entries do not
 * update them, so code that toggles a single entry must call GetCheckStatus afterwards.
 */
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Util;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class BrandFilterSettingViewModel : NotificationObject
    {
        private bool _IsAllChecked;
        private int _CheckedCnt;
        private ObservableCollection<BrandFilterModel> _BrandFilterList;

        public BrandFilterSettingViewModel()
        {
            BrandFilterList = new ObservableCollection<BrandFilterModel>();
        }

        /// <summary>
        /// 是否全部选中工具条状态
        /// </summary>
        public bool IsAllChecked
        {
            get { return _IsAllChecked; }
            set
            {
                if (_IsAllChecked == value)
                    return;
                _IsAllChecked = value;
                RaisePropertyChanged("IsAllChecked");
            }
        }

        /// <summary>
        /// 当前选中项数
        /// </summary>
        public int CheckedCnt
        {
            get { return _CheckedCnt; }
            set
            {
                if (_CheckedCnt == value)
                    return;
                _CheckedCnt = value;
                RaisePropertyChanged("CheckedCnt");
            }
        }

        /// <summary>
        /// 品牌过滤列表
        /// </summary>
        public ObservableCollection<BrandFilterModel> BrandFilterList
        {
            get { return _BrandFilterList; }
            set
            {
                if (_BrandFilterList == value)
                {
                    return;
                }
                _BrandFilterList = value;
                RaisePropertyChanged("BrandFilterList");
            }
        }

        /// <summary>
        /// 加载品牌过滤列表
        /// </summary>
        public void LoadSettings()
        {
            var list = BaseWcfDataLoader.Instance.GetTecBrands();
            // A null or empty result adds nothing, but GetCheckStatus still runs, so an empty list
            // ends with IsAllChecked false and CheckedCnt 0.
            if (list?.Count > 0)
            {
                // Entries are appended to the collection as it stands, without clearing it first.
                // An entry starts checked only when the server's isDefault equals 1.
                foreach (var item in list)
                {
                    BrandFilterList.Add(new BrandFilterModel()
                    {
                        mfrId = item.mfrId,
                        mfrName = item.mfrName,
                        IsChecked = item.isDefault == 1
                    });
                }
            }
            GetCheckStatus();
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public bool SaveSettings()
        {
            List<TecBrand> brandList = new List<TecBrand>();
            // Only checked entries are sent, so every TecBrand built here has isDefault 1.
            // Unchecked brands are left out rather than sent with 0. The method returns whatever
            // SetTecBrands reports.
            foreach (var item in BrandFilterList.Where(P => P.IsChecked))
            {
                brandList.Add(new TecBrand()
                {
                    mfrId = item.mfrId,
                    mfrName = item.mfrName,
                    isDefault = item.IsChecked ? 1 : 0
                });
            }
            return BaseWcfDataLoader.Instance.SetTecBrands(brandList);
        }

        /// <summary>
        /// 设置全选
        /// </summary>
        /// <param name="b"></param>
        public void CheckAllStatus(bool b)
        {
            foreach (var item in BrandFilterList)
            {
                // Only CheckedCnt is refreshed after this loop; IsAllChecked keeps its current
                // value.
                item.IsChecked = b;
            }
            GetCheckedCnt();
        }

        /// <summary>
        /// 获取是否全部选中状态
        /// </summary>
        public void GetCheckStatus()
        {
            // An empty list gives false even though no entry is unchecked. For example, 3 entries
            // with 3 checked gives true, and 3 entries with 2 checked gives false.
            IsAllChecked = BrandFilterList.Count>0 && BrandFilterList.Count == BrandFilterList.Where(P => P.IsChecked).Count();
            GetCheckedCnt();
        }

        /// <summary>
        /// 获取当前选择的项目数
        /// </summary>
        private void GetCheckedCnt()
        {
            CheckedCnt = BrandFilterList.Where(P => P.IsChecked).Count();
        }
    }
}
