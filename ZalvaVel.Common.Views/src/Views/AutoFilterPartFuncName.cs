/*
 * Suggests part function names for a manufacturer and vehicle series. AutoFilterPartFuncName
 * forwards its ManufacturerId and SeriesNumber dependency properties into
 * PartFuncNameSuggestionProvider. The provider sends them, together with the typed text, to the
 * service. Lookups need at least two characters. A change in the first two characters drops the
 * cache. A filter without digits fetches fresh rows, which are tagged with that filter. Only rows
 * tagged with exactly the current filter are returned.
 */
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using System.Collections.Generic;
using ZalvaVel.Epc.Models;
using System.Windows;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    ///     配件功能组控件
    /// </summary>
    public class AutoFilterPartFuncName : AutoCompleteTextBox
    {
        /// <summary>
        /// The callback copies each new value into the provider's ManuId, which goes into the next
        /// service query. The default is an empty string.
        /// </summary>
        public static readonly DependencyProperty ManufacturerIdProperty = DependencyProperty.Register("ManufacturerId", typeof(string),
            typeof(AutoFilterPartFuncName), new PropertyMetadata("", (d, e) => ((d as AutoFilterPartFuncName).Provider as PartFuncNameSuggestionProvider).ManuId = (string)e.NewValue));
        /// <summary>
        /// 厂商
        /// </summary>
        public string ManufacturerId
        {
            get
            {
                return (string)GetValue(ManufacturerIdProperty);
            }
            set
            {
                // WPF bindings set the value through SetValue, not through this setter; the
                // property changed callback passes it to the provider.
                SetValue(ManufacturerIdProperty, value);
                (Provider as PartFuncNameSuggestionProvider).ManuId = ManufacturerId;
            }
        }

        /// <summary>
        /// Works like ManufacturerId but feeds SeriesNum.
        /// </summary>
        public static readonly DependencyProperty SeriesNumberProperty = DependencyProperty.Register("SeriesNumber", typeof(string),
            typeof(AutoFilterPartFuncName), new PropertyMetadata("", (d, e) => ((d as AutoFilterPartFuncName).Provider as PartFuncNameSuggestionProvider).SeriesNum = (string)e.NewValue));
        /// <summary>
        /// 车系
        /// </summary>
        public string SeriesNumber
        {
            get
            {
                return (string)GetValue(SeriesNumberProperty);
            }
            set
            {
                SetValue(SeriesNumberProperty, value);
                (Provider as PartFuncNameSuggestionProvider).SeriesNum = SeriesNumber;
            }
        }

        public AutoFilterPartFuncName()
        {
            // The property callbacks read Provider, so it is assigned here before any value can
            // change.
            Provider = new PartFuncNameSuggestionProvider();
        }
    }

    /// <summary>
    /// 配件功能数据源
    /// </summary>
    public class PartFuncNameSuggestionProvider : ISuggestionProvider
    {
        #region 缓存数据

        /// <summary>
        /// 缓存数据源
        /// </summary>
        private List<DaldaraFuncModel> _CacheContext;

        /// <summary>
        /// Static, so every instance of this provider serializes its lookups on the same lock.
        /// </summary>
        private static object _Lock = new object();

        private string filterString = "";

        /// <summary>
        /// Minimum filter length, and also the length of the prefix compared between calls.
        /// </summary>
        private int filterNumber = 2;

        public string ManuId { get; set; }

        public string SeriesNum { get; set; }

        #endregion

        #region 过滤数据

        /// <summary>
        /// 数据类型过滤
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public IEnumerable GetSuggestions(string filter, int type)
        {
            List<DaldaraFuncModel> filterModels = new List<DaldaraFuncModel>();
            try
            {
                lock (_Lock)
                {

                    // Empty or one-character filters drop the cache and return null rather than an
                    // empty list.
                    if (string.IsNullOrEmpty(filter))
                    {
                        this.ClearCacheContext();
                        return null;
                    }

                    if (filter.Length < filterNumber)
                    {
                        this.ClearCacheContext();
                        return null;
                    }

                    // A different two-character prefix drops the cache. For example, "ab" then
                    // "ac" clears it, while "ab" then "abc" keeps it; a digit-free "abc" is still
                    // refetched below.
                    if (filter.Length >= filterNumber && !string.IsNullOrEmpty(filterString) && filter.Substring(0, filterNumber) != filterString.Substring(0, filterNumber))
                    {
                        this.ClearCacheContext();
                    }

                    // Only filters without any digit query the service. A filter containing a
                    // digit is matched against the rows already held.
                    if (!IsExistsNum(filter))
                    {
                        this.SetCacheContext(filter);
                    }

                    // Rows are tagged with the filter they were loaded for, so only rows fetched
                    // for exactly this text are returned.
                    filterModels = _CacheContext.Where(P => P.FilterText == filter).ToList();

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

        private bool IsExistsNum(string filter)
        {
            // Matches any ASCII digit anywhere in the filter.
            Regex reg1 = new Regex(@"[0-9]{1,}");
            return reg1.IsMatch(filter);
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
            List<DaldaraFuncModel> tmpList = new List<DaldaraFuncModel>();

            CusCondition cusCondition = new CusCondition();
            cusCondition.version = "";
            // para is a list of quoted key/value pairs with no surrounding braces. It carries the
            // typed text, manufacturer and series.
            cusCondition.para = string.Format(@"""input"":""{0}"" , ""fac_number"":""{1}"" , ""series_number"":""{2}""", filter, ManuId, SeriesNum);
            var models = BaseWcfDataLoader.Instance.GetPartFunctionNameGroup("80000001", cusCondition);

            if (models != null && models.Length > 0)
            {
                foreach (var item in models)
                {
                    DaldaraFuncModel model = new DaldaraFuncModel()
                    {
                        func_id = item.partgroup_id,
                        func_name = item.partgroup_name,
                        func_pinyin = item.partgroup_pinyin,
                        DisplayItemText = item.partgroup_name,
                        FilterText = filter
                    };

                    tmpList.Add(model);
                }
            }

            // The cache is replaced even when the service returns nothing, leaving an empty list
            // instead of null.
            _CacheContext = tmpList;
        }

        #endregion
    }
}
