/*
 * Suggests recently queried VINs from a history list fetched from the service. AutoFilterVinNew
 * installs VINSuggestionProvider. Callers can push a new VIN to the top through AddCacheContext.
 * The provider loads up to a configured number of history rows when it has none or when asked with
 * type 1. It then keeps those whose VIN starts with the upper-cased filter. Each match becomes a
 * VINSuggestionModel with a short time and car info for display.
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

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    ///     绑定模式选择控件
    /// </summary>
    public class AutoFilterVinNew : AutoCompleteVinTextBox
    {

        public AutoFilterVinNew()
        {
            Provider = new VINSuggestionProvider();
            ToggleVisibility = Visibility.Visible;
            IsSetDefaultValueWhenEmpty = false;
        }

        /// <summary>
        /// Passes a newly queried VIN to the provider, so it is listed first without another
        /// service call.
        /// </summary>
        public void AddCacheContext(string vinCode, string carInfo)
        {
            ((Provider as VINSuggestionProvider)).AddCacheContext(vinCode, carInfo);
        }

        public class VINSuggestionProvider : ISuggestionProvider
        {
            #region 缓存数据

            /// <summary>
            /// 缓存数据源
            /// </summary>
            private List<QueryVinCacheModel> _CacheContext;

            #endregion

            #region 过滤数据

            /// <summary>
            /// 数据类型过滤
            /// </summary>
            /// <param name="filter"></param>
            /// <returns></returns>
            public IEnumerable GetSuggestions(string filter, int type)
            {
                List<VINSuggestionModel> filterVins = new List<VINSuggestionModel>();
                try
                {
                    //缓存数据为空的场合
                    if (_CacheContext == null || _CacheContext.Count == 0 || type == 1)
                    {
                        // Type 1 forces a reload and blanks the filter, so every cached VIN is
                        // listed. Otherwise the list is fetched only when missing or empty, and
                        // later keystrokes filter it locally.
                        if (type == 1)
                        {
                            filter = string.Empty;
                        }

                        this.SetCacheContext(filter);
                    }

                    if (_CacheContext != null)
                    {
                        // Prefix match against the upper-cased filter. There is no cap beyond the
                        // size used when loading.
                        _CacheContext
                            .Where(datas => datas.VinCode.StartsWith(filter.ToUpper()))
                            .Distinct().ToList().ForEach(item =>
                            {
                                filterVins.Add(new VINSuggestionModel() { VinCode = item.VinCode, DisplayTime = GetDate(item.QueryTime), DisplayExtend = GetCarInfo(item.CarInfo) });
                            });
                    }
                }
                catch { }
                return filterVins;
            }

            private string GetDate(string time)
            {
                try
                {
                    // Parses with the current culture and shows month, day, hours and minutes;
                    // 14:05 on 3 March gives "03-03 14:05". Text that cannot be parsed is returned
                    // unchanged.
                    DateTime timeDate = Convert.ToDateTime(time);
                    return timeDate.ToString("MM-dd HH:mm");
                }
                catch
                {
                }

                return time;
            }

            private string GetCarInfo(string info)
            {
                // Null or whitespace-only car info is shown as an empty string.
                if (string.IsNullOrWhiteSpace(info))
                {
                    return "";
                }
                return info;
            }

            /// <summary>
            /// 清除缓存数据
            /// </summary>
            private void ClearCacheContext()
            {
                _CacheContext = null;
            }

            #endregion

            #region 缓存数据

            private string filterString = "";

            /// <summary>
            /// 外来添加
            /// </summary>
            /// <param name="vinCode"></param>
            /// <param name="carInfo"></param>
            public void AddCacheContext(string vinCode, string carInfo)
            {
                //先移到表头
                if (_CacheContext != null)
                {
                    // Removes the first entry with the same VIN, then inserts the new one at index
                    // 0, so a repeated VIN moves to the top with the current time. While the cache
                    // is null nothing is stored.
                    QueryVinCacheModel removeModel = _CacheContext.FirstOrDefault(P => P.VinCode == vinCode);
                    if (removeModel != null)
                    {
                        _CacheContext.Remove(removeModel);
                    }

                    // The time is written with DateTime.ToString in the current culture, which
                    // GetDate parses back with the same culture.
                    _CacheContext.Insert(0, new QueryVinCacheModel() { VinCode = vinCode, QueryTime = DateTime.Now.ToString(), CarInfo = carInfo });
                }
            }

            /// <summary>
            /// 设置缓存数据
            /// </summary>
            /// <param name="filter"></param>
            private void SetCacheContext(string filter)
            {
                int topCount = 100;
                // A missing setting falls back to "100". Text that does not parse leaves topCount
                // at 0, which the check below turns into 100. For example, "abc" gives 100 and
                // "50" gives 50.
                int.TryParse(CommonBase.GetXmlValue(0, "QueryVinCachePageSize", "100"), out topCount);
                if (topCount == 0)
                {
                    topCount = 100;
                }

                // The history fetch does not depend on the filter. Its result replaces the cache
                // even when null.
                _CacheContext = BaseWcfDataLoader.Instance.QueryVinCache(1, topCount);
            }
            #endregion
        }

        /// <summary>
        /// Suggestion row. Setting VinCode also sets DisplayItemText. DisplayTime and DisplayExtend
        /// hold the formatted time and the car info shown next to it.
        /// </summary>
        public class VINSuggestionModel
        {
            public bool IsAllianceShow { get; set; }

            private string vinCode;
            public string VinCode
            {
                get { return vinCode; }
                set { vinCode = value; DisplayItemText = vinCode; }
            }

            private string _DisplayItemText;
            public string DisplayItemText
            {
                get { return _DisplayItemText; }
                set { _DisplayItemText = value; }
            }

            public override string ToString()
            {
                return VinCode;
            }

            public string DisplayTime { get; set; }

            public string DisplayExtend { get; set; }
        }
    }
}
