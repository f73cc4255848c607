/*
 * Offers part-group suggestions for an auto-complete text box, limited to one vehicle series.
 * Setting CurrentSysId on the box passes the id to its PartGroupSuggestionProvider, which drops
 * its cached list and reloads it through DataLoader. GetSuggestions matches the typed text against
 * that cache under a static lock, loading first when the cache is empty. Each cached entry is a
 * PartGroupFilterModel whose display text joins the subsystem and group names with '>'.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.WCFProxy.CytaRex;

namespace ZalvaVel.CytaRex.EpcMain.Views
{
    public class AutoFilterPartGroup : AutoCompleteTextBox
    {
        public AutoFilterPartGroup()
        {
            //更改provider
            this.Provider = new PartGroupSuggestionProvider();
        }
        /// <summary>
        /// 车系id。用于查询过滤零件组。
        /// </summary>
        public string CurrentSysId
        {
            get
            {
                // Both accessors cast Provider, so they throw InvalidCastException if Provider has
                // been replaced by another ISuggestionProvider type.
                return  ((PartGroupSuggestionProvider)Provider).SysId;
            }
            set
            {
                ((PartGroupSuggestionProvider)Provider).SysId = value;
            }
        }

    }

    public class PartGroupSuggestionProvider : ISuggestionProvider
    {
        public PartGroupSuggestionProvider()
        {
            
        }

        /// <summary>
        /// Cached groups for the current SysId. It stays null until a load returns at least one
        /// row. The static lock below is shared by every provider instance.
        /// </summary>
        private List<PartGroupFilterModel> _CacheContext;
        //lock
        private static object _Lock = new object();

        private string sysId;
        public string SysId
        {
            get { return sysId; }
            set
            {
                //车系id更改，需要更新零件组列表。
                sysId = value;
                // Clearing before reloading matters because SetCacheContext only assigns on a
                // non-empty result. Without it, a series with no groups would keep the previous
                // series' list.
                ClearCacheContext();
                SetCacheContext(""); //重新查询零件组列表
            }
        }

      private string filterString="";
        /// <summary>
        /// 获取智能填充的内容
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public IEnumerable GetSuggestions(string filter, int type)
        {
            var list = new List<PartGroupFilterModel>();
            try
            {
                //UI线程调用，加锁防止子线程中的方法更新零件组列表
                lock (_Lock)
                {
                    // An empty or missing cache triggers a load on every call, so a series with no
                    // groups queries DataLoader again at each keystroke.
                    if (_CacheContext == null || _CacheContext.Count == 0)
                    {
                        SetCacheContext(filter);
                    }
                    // Matching is case-insensitive on either field: the filter "pad" finds
                    // GroupName "Brake Pad". Pinyin is checked only when it is not blank.
                    if (_CacheContext != null)
                        list =
                            _CacheContext.Where(P => P.GroupName.ToUpper().Contains(filter.ToUpper()) ||
                                                     (!string.IsNullOrWhiteSpace(P.GroupPinYin) &&
                                                      P.GroupPinYin.ToUpper().Contains(filter.ToUpper()))).ToList();
                    if (filter.Length >= filterNumber)
                        filterString = filter;
                }
            }
            catch { }
            return list;
        }
        private int filterNumber = 1;
        /// <summary>
        /// 清空缓存的零件组数据
        /// </summary>
        private void ClearCacheContext()
        {
            _CacheContext = null;
        }
        /// <summary>
        /// 页面的上下文都改变，重新初始化
        /// </summary>
        /// <param name="filter"></param>
        private void SetCacheContext(string filter)
        {
            var list = DataLoader.GetHorPartGroupFilterList(SysId);
            if(list!=null&&list.Length>0)
            {
                var partGroupFilterList=new List<PartGroupFilterModel>();
                foreach (var horPartGroupFilterExtend in list)
                {
                    // SubName must be set before GroupName because the GroupName setter builds
                    // DisplayItemText from SubName. The reverse order would give ">Piston" instead
                    // of "Engine>Piston".
                    partGroupFilterList.Add(new PartGroupFilterModel()
                                                {
                                                    GroupId = horPartGroupFilterExtend.partgroup_id,
                                                    SubName = horPartGroupFilterExtend.subsys_name,
                                                    GroupName = horPartGroupFilterExtend.partgroup_name,
                                                    GroupPinYin = horPartGroupFilterExtend.partgroup_pinyin,
                                                });
                }
                _CacheContext = partGroupFilterList;
            }
        }
    }

    public class PartGroupFilterModel
    {
        public string GroupId { get; set; }
        public string SubName { get; set; }
        private string groupName;

        public string GroupName
        {
            get { return groupName; }
            set
            {
                groupName = value;
                // DisplayItemText is fixed when GroupName is set, so changing SubName later leaves
                // it stale. ToString, by contrast, rebuilds the same text on each call.
                DisplayItemText = string.Format("{0}>{1}", SubName, GroupName);
            }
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
            return string.Format("{0}>{1}", SubName, GroupName);
        }
    }
}
