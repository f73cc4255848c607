/*
 * Suggests part function groups from a single list loaded once per provider. AutoFilterPartGroup
 * installs PartGroupSuggestionProvider. The provider fetches all groups on the first call that
 * finds no cached rows, then answers each filter with a case-insensitive substring match on group
 * name or pinyin. Rows are PartGroupFilterModel objects whose name also supplies the display text.
 */
using System;
using System.Collections;
using System.Linq;
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using System.Collections.Generic;
using ZalvaVel.Epc.Models;
using System.Windows;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    ///     绑定模式选择控件
    /// </summary>
    public class AutoFilterPartGroup : AutoCompleteTextBox
    {

        public AutoFilterPartGroup()
        {
            Provider = new PartGroupSuggestionProvider();
        }
    }

    /// <summary>
    /// 配件功能组数据源
    /// </summary>
    public class PartGroupSuggestionProvider : ISuggestionProvider
    {
        #region 缓存数据

        /// <summary>
        /// 缓存数据源
        /// </summary>
        private List<PartGroupFilterModel> _CacheContext;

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
            List<PartGroupFilterModel> filterModels = new List<PartGroupFilterModel>();
            try
            {
                lock (_Lock)
                {
                    //缓存数据为空的场合
                    if (_CacheContext == null || _CacheContext.Count == 0)
                    {
                        // The whole list is fetched once and reused for every later filter. The
                        // filter argument does not change what is loaded. The list is fetched
                        // again only while the cache is null or empty.
                        this.SetCacheContext(filter);
                    }

                    if (_CacheContext != null)
                    {
                        // Case-insensitive substring match on name, or on pinyin when it is
                        // present. An empty filter returns every group.
                        filterModels = _CacheContext.Where(P => P.GroupName.ToUpper().Contains(filter.ToUpper())
                            || (!string.IsNullOrWhiteSpace(P.GroupPinYin) && P.GroupPinYin.ToUpper().Contains(filter.ToUpper()))).ToList();
                    }

                    if (filter.Length >= filterNumber)
                    {
                        filterString = filter;
                    }
                }
            }
            catch { }
            // Exceptions are swallowed, and the list built so far is returned.
            return filterModels;
        }

        /// <summary>
        /// 清除缓存数据
        /// </summary>
        private void ClearCacheContext()
        {
            _CacheContext = null;
        }

        /// <summary>
        /// 设置缓存数据
        /// </summary>
        /// <param name="filter"></param>
        private void SetCacheContext(string filter)
        {
            // When the result is null or empty, the cache stays unset, so the next call tries
            // again.
            List<DaldaraFuncModel> models = BaseWcfDataLoader.Instance.GetPartFunctionGroup0806List("12");

            if (models != null && models.Count > 0)
            {
                List<PartGroupFilterModel> tmpList = new List<PartGroupFilterModel>();
                foreach (var item in models)
                {
                    tmpList.Add(new PartGroupFilterModel()
                    {
                        GroupId = item.func_id,
                        GroupName = item.func_name,
                        GroupPinYin=item.func_pinyin
                    });
                }

                _CacheContext = tmpList;
            }
        }

        #endregion
    }

    /// <summary>
    /// Suggestion row. Setting GroupName also sets DisplayItemText to the same text, so a different
    /// display text must be assigned after it.
    /// </summary>
    public class PartGroupFilterModel
    {
        public bool IsAllianceShow { get; set; }

        public string GroupId { get; set; }

        public string SubName { get; set; }

        private string groupName;
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; DisplayItemText = string.Format("{0}", GroupName); }
        }

        private string displayItemText;
        public string DisplayItemText
        {
            get { return displayItemText; }
            set { displayItemText = value; }
        }

        public string GroupPinYin { get; set; }

        public override string ToString()
        {
            // A null group name formats as an empty string.
            return string.Format("{0}", GroupName);
        }
    }
}
