/*
 * Offers part-brand suggestions for the quote, purchase and order screens. Each
 * AutoFilterComPartBrand creates a ComPartBrandSuggestionProvider for its brand type. The provider
 * keeps one brand list per instance and filters it in memory on every GetSuggestions call. The
 * list is fetched again only when the conditions in GetSuggestions call for it. A BrandPartQuality
 * change reaches the provider through the dependency property callback and empties the cache, so
 * the next lookup fetches again. Rows come back as PartBrandMasterFilterModel objects, whose name
 * also supplies the display text.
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
    ///     配件品牌控件
    /// 报价/采购/订单
    /// </summary>
    public class AutoFilterComPartBrand : AutoCompleteAllTextBox
    {
        /// <summary>
        /// A quality change is passed to the provider, which clears its cache so the brand list
        /// reloads on the next query.
        /// </summary>
        public static readonly DependencyProperty BrandPartQualityProperty = DependencyProperty.Register("BrandPartQuality", typeof(string),
            typeof(AutoFilterComPartBrand), new PropertyMetadata(new PropertyChangedCallback((d, e) =>
                {
                    // The cast to ComPartBrandSuggestionProvider relies on the constructor having
                    // set Provider to that type.
                    var control = d as AutoFilterComPartBrand;
                    if (control != null)
                    {
                        (control.Provider as ComPartBrandSuggestionProvider).SetQualityBrand(control.BrandPartQuality);
                    }
                })));
        /// <summary>
        /// 品质
        /// </summary>
        public string BrandPartQuality
        {
            get
            {
                return (string)GetValue(BrandPartQualityProperty);
            }
            set
            {
                SetValue(BrandPartQualityProperty, value);
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="brandType">
        /// 配件品牌类型 1：报价，2：采购，3：订单
        /// </param>
        public AutoFilterComPartBrand(int brandType)
        {
            // BrandPartQuality still holds the metadata default, null, at this point because
            // nothing has set it yet. Later values reach the provider only through the property
            // callback.
            Provider = new ComPartBrandSuggestionProvider(brandType, BrandPartQuality);
            ToggleVisibility = Visibility.Visible;
            IsSetDefaultValueWhenEmpty = false;
        }
    }

    /// <summary>
    /// Several instances may share data only through the static lock. The cache, filter history and
    /// brand type all belong to each instance.
    /// </summary>
    public class ComPartBrandSuggestionProvider : ISuggestionProvider
    {
        #region 缓存数据

        /// <summary>
        /// 缓存数据源
        /// </summary>
        private List<PartBrandMasterFilterModel> _CacheContext;

        /// <summary>
        /// Static, so lookups from every control using this provider class run one at a time, even
        /// though each has its own cache.
        /// </summary>
        private static object _Lock = new object();

        /// <summary>
        /// Last filter seen. For buy and sell types, a new filter that does not contain it
        /// (ignoring case) triggers a reload.
        /// </summary>
        private string filterString = "";

        /// <summary>
        /// Zero, so the length test in GetSuggestions always passes and filterString is replaced on
        /// every call.
        /// </summary>
        private int filterNumber = 0;

        /// <summary>
        /// 配件品牌类型 1：报价，2：采购，3：订单
        /// </summary>
        public int BrandType { get; set; }

        /// <summary>
        /// 品质
        /// </summary>
        public string QualityBrand { get; set; }

        /// <summary>
        /// 设置品质
        /// </summary>
        /// <param name="qualityBrand"></param>
        public void SetQualityBrand(string qualityBrand)
        {
            this.QualityBrand = qualityBrand;
            ClearCacheContext();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type">
        /// 配件品牌类型 1：报价，2：采购，3：订单
        /// </param>
        /// <param name="qualityBrand"></param>
        public ComPartBrandSuggestionProvider(int type, string qualityBrand)
        {
            BrandType = type;
            QualityBrand = qualityBrand;
        }

        #endregion

        #region 过滤数据

        /// <summary>
        /// 数据类型过滤
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public IEnumerable GetSuggestions(string filter, int type)
        {
            List<PartBrandMasterFilterModel> filterModels = new List<PartBrandMasterFilterModel>();
            try
            {
                // The list is reloaded when the cache is missing or empty, when the filter is
                // blank, or, for any type but quote, when the new filter does not contain the
                // previous one. Example for buy: after "AB", typing "ABC" keeps the cached list,
                // while "X" reloads with "X". The quote list does not depend on the filter, so
                // narrowing never refetches it.
                lock (_Lock)
                {
                    //缓存数据为空的场合
                    if (_CacheContext == null || _CacheContext.Count == 0 || string.IsNullOrWhiteSpace(filter)
                        || (BrandType != (int)PartBusinessType.Quote && !filter.ToUpper().Contains(filterString.ToUpper())))
                    {
                        this.SetCacheContext(filter);
                    }

                    if (_CacheContext != null)
                    {
                        // Case-insensitive substring match on name or pinyin. Quote rows carry no
                        // pinyin, so they match on name only. An empty filter matches every named
                        // row.
                        filterModels = _CacheContext.Where(P => 
                            (!string.IsNullOrWhiteSpace(P.PartBrandName) && P.PartBrandName.ToUpper().Contains(filter.ToUpper()) )
                            || (!string.IsNullOrWhiteSpace(P.PartBrandNamePy) && P.PartBrandNamePy.ToUpper().Contains(filter.ToUpper()))).ToList();
                    }

                    if (filter.Length >= filterNumber)
                    {
                        filterString = filter;
                    }
                }
            }
            catch { }
            // Exceptions are swallowed. The caller then gets an empty list unless filtering had
            // already finished.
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
            // Quote loads every brand for the current quality with an empty second argument,
            // whatever was typed. Buy and sell pass the typed filter to their service calls.
            if (BrandType == (int)PartBusinessType.Quote)
            {
                List<PartBrandMaster_Model> models = BaseWcfDataLoader.Instance.QueryCommonPartBrand(QualityBrand, "");

                // When the service returns null or no rows, _CacheContext is not touched, so the
                // earlier list (or null) stays in place.
                if (models != null && models.Count > 0)
                {
                    List<PartBrandMasterFilterModel> tmpList = new List<PartBrandMasterFilterModel>();
                    foreach (var item in models)
                    {
                        PartBrandMasterFilterModel model = new PartBrandMasterFilterModel()
                        {
                            PartBrandId = item.part_brand_id,
                            PartBrandName = item.part_brand
                        };

                        tmpList.Add(model);
                    }

                    _CacheContext = tmpList;
                }

            }
            else if (BrandType == (int)PartBusinessType.Buy ||
                BrandType == (int)PartBusinessType.Sell)
            {
                List<BrandPyModel> models = new List<BrandPyModel>();

                #region 取得物料品牌列表
                if (BrandType == (int)PartBusinessType.Buy)
                {
                    models = BaseWcfDataLoader.Instance.QueryBuyBrandName(filter);
                }
                else if (BrandType == (int)PartBusinessType.Sell)
                {
                    models = BaseWcfDataLoader.Instance.QuerySaleBrandName(filter);
                }
                #endregion

                // Same rule as for quote: an empty result keeps the previous cache.
                if (models != null && models.Count > 0)
                {
                    List<PartBrandMasterFilterModel> tmpList = new List<PartBrandMasterFilterModel>();
                    foreach (var item in models)
                    {
                        // Buy and sell rows get a name and pinyin but no PartBrandId.
                        PartBrandMasterFilterModel model = new PartBrandMasterFilterModel()
                        {
                            PartBrandName = item.brand_name,
                            PartBrandNamePy = item.brand_name_py
                        };

                        tmpList.Add(model);
                    }

                    _CacheContext = tmpList;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Suggestion row. Setting PartBrandName also overwrites DisplayItemText with the same text, so
    /// a different display text must be assigned after the name.
    /// </summary>
    public class PartBrandMasterFilterModel
    {
        public bool IsAllianceShow { get; set; }

        public string PartBrandId { get; set; }

        private string partBrandName;
        public string PartBrandName
        {
            get { return partBrandName; }
            set { partBrandName = value; DisplayItemText = string.Format("{0}", PartBrandName); }
        }

        public string PartBrandNamePy { get; set; }

        private string displayItemText;
        public string DisplayItemText
        {
            get { return displayItemText; }
            set { displayItemText = value; }
        }

        public override string ToString()
        {
            // Shows the brand name. A null name formats as an empty string.
            return string.Format("{0}", PartBrandName);
        }
    }
}
