/*
 * Suggests subsystems, each shown with its parent system as "system>subsystem".
 * AutoFilterSubSysGroup installs SubSysGroupSuggestionProvider. The provider loads the complete
 * subsystem list on the first call that finds no cached rows, then filters it by subsystem name
 * for each lookup. ClearCacheContext is public, so code holding the provider can force a reload.
 */
using System;
using System.Collections;
using System.Linq;
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using System.Collections.Generic;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using System.Windows;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Command;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    ///     绑定模式选择控件
    /// </summary>
    public class AutoFilterSubSysGroup : AutoCompleteTextBox
    {

        public AutoFilterSubSysGroup()
        {
            Provider = new SubSysGroupSuggestionProvider();
        }
    }

    /// <summary>
    /// 子系统类型数据源
    /// </summary>
    public class SubSysGroupSuggestionProvider : ISuggestionProvider
    {
        #region 缓存数据

        /// <summary>
        /// 缓存数据源
        /// </summary>
        private List<SubSysGroupFilterModel> _CacheContext;

        private string filterString = "";

        private int filterNumber = 1;

        /// <summary>
        /// Static, so lookups from every instance of this provider run one at a time.
        /// </summary>
        private static Object _Lock = new Object();

        #endregion

        #region 过滤数据

        /// <summary>
        /// 数据类型过滤
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public IEnumerable GetSuggestions(string filter, int type)
        {
            List<SubSysGroupFilterModel> filterModels = new List<SubSysGroupFilterModel>();
            try
            {
                lock (_Lock)
                {
                    //缓存数据为空的场合
                    if (_CacheContext == null || _CacheContext.Count == 0)
                    {
                        // The list is loaded once and reused. The filter passed here does not
                        // affect what is fetched.
                        this.SetCacheContext(filter);
                    }

                    if (_CacheContext != null)
                    {
                        // Matches on subsystem name only, ignoring case. The system name is
                        // displayed but not searched.
                        filterModels = _CacheContext.Where(P => P.SubName.ToUpper().Contains(filter.ToUpper())).ToList();
                    }

                    if (filter.Length >= filterNumber)
                    {
                        filterString = filter;
                    }
                }
            }
            catch { }
            return filterModels;
        }

        /// <summary>
        /// 清除缓存数据
        /// </summary>
        public void ClearCacheContext()
        {
            // After this, the next GetSuggestions call fetches the list again.
            _CacheContext = null;
        }

        /// <summary>
        /// 设置缓存数据
        /// </summary>
        /// <param name="filter"></param>
        private void SetCacheContext(string filter)
        {
            // Requests every subsystem with an empty argument. A null or empty result leaves the
            // cache unset, so the next call retries.
            List<BaseSubSysModel> models = DataLoader.GetSubSysList("");

            if (models != null && models.Count > 0)
            {
                List<SubSysGroupFilterModel> tmpList = new List<SubSysGroupFilterModel>();
                foreach (var item in models)
                {
                    // An object initializer assigns in the order written, so SysName is set before
                    // SubName and ends up in the display text.
                    tmpList.Add(new SubSysGroupFilterModel()
                    {
                        SysId = item.sys_id,
                        SysName = item.epc_name,
                        SubId = item.subsys_id,
                        SubName = item.subsys_name
                    });
                }

                _CacheContext = tmpList;
            }
        }

        #endregion
    }

    public class SubSysGroupFilterModel
    {
        public long SysId { get; set; }

        public string SysName { get; set; }

        public long SubId { get; set; }

        private string subName;
        public string SubName
        {
            get { return subName; }
            // Display text is fixed when SubName is set; for example, SysName "Engine" and SubName
            // "Cooling" give "Engine>Cooling". Changing SysName afterwards does not update it,
            // although ToString reads both names each time.
            set { subName = value; DisplayItemText = string.Format("{0}>{1}", SysName, SubName); }
        }

        private string displayItemText;
        public string DisplayItemText
        {
            get { return displayItemText; }
            set { displayItemText = value; }
        }

        public override string ToString()
        {
            return string.Format("{0}>{1}", SysName, SubName);
        }
    }
}
