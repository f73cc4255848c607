/*
 * Suggests part specifications by name or pinyin initials, from buy or sale data depending on
 * TypeFlg. The first filter of at least two characters after a clear decides which rows are
 * fetched. Later filters sharing its first two characters are narrowed in memory. A prefix change
 * or a shorter filter drops the cache. Matches are returned as up to 50 SpecSimple rows.
 */
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 汎用配件配件特征数据源，支持 拼音首字缩写
    /// </summary>
    public class PartSpecSuggestionProvider : ISuggestionProvider
    {
        #region 缓存数据

        /// <summary>
        /// 缓存数据源
        /// </summary>
        private List<CommonPartsSpecSimple> _CacheContext;

        /// <summary>
        /// Minimum filter length, and also the length of the prefix compared between calls.
        /// </summary>
        private int filterNumber = 2;

        /// <summary>
        /// 上次的过滤文字
        /// </summary>
        private string filterString = "";

        #endregion

        /// <summary>
        /// 配件特征
        /// </summary>
        public int TypeFlg { get; set; }

        #region 过滤数据

        /// <summary>
        /// 数据类型过滤
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public IEnumerable GetSuggestions(string filter, int type)
        {
            List<SpecSimple> filterModels = new List<SpecSimple>();
            try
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

                // A different two-character prefix from the previous filter drops the cache; "ZD"
                // then "ZX" clears it.
                if (filter.Length >= filterNumber && !string.IsNullOrEmpty(filterString)
                    && filter.Substring(0, filterNumber) != filterString.Substring(0, filterNumber))
                {
                    this.ClearCacheContext();
                }
                filterString = filter;

                //缓存数据为空的场合
                if (_CacheContext == null)
                {
                    // Only the first filter after a clear is sent to the service. For example,
                    // "ZD" loads a list and "ZDQ" narrows that same list.
                    this.SetCacheContext(filter);
                }

                if (_CacheContext != null)
                {
                    // A row matches when its name starts with the filter as typed, or its pinyin
                    // starts with the filter ignoring case. At most 50 rows are returned.
                    filterModels = _CacheContext.Where(datas => datas.SpecName.StartsWith(filter) 
                        || datas.PinYin.ToUpper().StartsWith(filter.ToUpper()))
                        .Select(datas => new SpecSimple() { Id = datas.Id, SpecName = datas.SpecName, SpecPinYin = datas.PinYin }).Take(50).ToList();
                }
            }
            catch { }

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
            List<CommonPartsSpecSimple> lstTmp = new List<CommonPartsSpecSimple>();

            List<SpecPyModel> datas = null;
            if (TypeFlg == 0)
            {
                // TypeFlg 0 reads buy specifications. Any other value reads sale specifications.
                datas = BaseWcfDataLoader.Instance.GetBuyPartSpec(filter);
            }
            else
            {
                datas = BaseWcfDataLoader.Instance.GetSalePartSpec(filter);
            }

            if (datas != null && datas.Count > 0)
            {
                datas.ForEach(item =>
                {
                    lstTmp.Add(new CommonPartsSpecSimple() { SpecName = item.spec, PinYin = item.spec_py });
                });
            }

            // The cache is replaced even by an empty list. An empty result therefore stays until
            // the prefix changes or the filter drops below two characters.
            _CacheContext = lstTmp;
        }

        #endregion
    }
}
