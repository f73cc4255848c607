/*
 * Supplies part-name autocomplete. AutoFilterPartNew passes typed text to its
 * PartNameSuggestionProvider. The provider loads part names from the server, keeps them while the
 * first two characters stay the same, and filters them locally. TypeFlg picks the source:
 * GetBuyPartName for 0, GetSalePartName otherwise. The control forwards TypeFlg to the provider
 * from both its setter and the property callback. Suggestions are distinct part names wrapped in
 * CommonPartSuggestionModel. Unlike the client and supplier providers, this provider takes no
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections;
using System.Windows.Markup;
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using ZalvaVel.Common.Control.AutoCompleteTextbox;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 找件名称自动联想控件
    /// </summary>
    public class AutoFilterPartNew : ZalvaVel.Common.Control.AutoCompleteTextbox.Editors.AutoCompleteTextBox
    {
        public AutoFilterPartNew()
        {
            Provider = new PartNameSuggestionProvider();
            IsSetDefaultValueWhenEmpty = false;
        }

        /// <summary>
        /// Defers to the base handler only; key handling is unchanged.
        /// </summary>
        protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }


        public int TypeFlg
        {
            get { return (int)GetValue(TypeFlgProperty); }
            set 
            {
                // The provider is also updated by the property changed callback, so a value set by
                // binding or style reaches it as well.
                SetValue(TypeFlgProperty, value);

                ((PartNameSuggestionProvider)this.Provider).TypeFlg = value;
            }
        }
        /// <summary>
        /// Default 0 selects GetBuyPartName. The callback runs on each value change, including
        /// changes from bindings and styles that bypass the CLR setter. It does nothing if Provider
        /// is not a PartNameSuggestionProvider.
        /// </summary>
        public static readonly DependencyProperty TypeFlgProperty = DependencyProperty.Register("TypeFlg", typeof(int), typeof(AutoFilterPartNew), new PropertyMetadata(0, (d, e) =>
        {
            var provider = ((AutoFilterPartNew)d).Provider as PartNameSuggestionProvider;
            if (provider != null) provider.TypeFlg = (int)e.NewValue;
        }));
    }

    /// <summary>
    /// 找件名称联想
    /// </summary>
    public class PartNameSuggestionProvider : ZalvaVel.Common.Control.AutoCompleteTextbox.Editors.ISuggestionProvider
    {
        /// <summary>
        /// Last filter of at least two characters; its first two characters are compared with each
        /// new filter.
        /// </summary>
        private string filterString = "";
        //过滤位数
        private int filterNumber = 2;
        /// <summary>
        /// 当前控件需要的缓存数据
        /// </summary>
        private List<CommonPartsSimple> _CacheContext = null;

        /// <summary>
        /// 采买载入该值
        /// </summary>
        public int TypeFlg { get; set; }

        /// <summary>
        /// 搜索
        /// </summary>
        public IEnumerable GetSuggestions(string filter, int type)
        {
            // Returns null for an empty or one-character filter, otherwise up to 50 matching
            // names.
            List<CommonPartSuggestionModel> filterParts = new List<CommonPartSuggestionModel>();
            try
            {
                {
                    //过滤数据为空时，直接清除缓存数据
                    if (string.IsNullOrEmpty(filter))
                    {
                        ClearCacheContext();
                        return null;
                    }
                    //过滤数据小于filterNumber个字符时，直接清除缓存数据
                    if (filter.Length < filterNumber)
                    {
                        ClearCacheContext();
                        return null;
                    }
                    //判断是否为一样的字符，如果不一样则清除
                    if (filter.Length >= filterNumber)
                    {
                        // Example: after "ab", the filter "abc" keeps the cache, while "ac" clears
                        // it and reloads from the server with "ac".
                        if (!string.IsNullOrEmpty(filterString) && filter.Substring(0, filterNumber) != filterString.Substring(0, filterNumber))
                        {
                            ClearCacheContext();
                        }
                    }
                    //如果缓存数据为空则构造缓存数据
                    if (_CacheContext == null || _CacheContext.Count == 0)
                    {
                        // SetCacheContext always assigns a list, so an empty reply leaves Count at
                        // zero and the next call queries again.
                        SetCacheContext(filter);
                    }

                    //构造可选择数据
                    if (_CacheContext != null)
                    {
                        // Names match by case-sensitive StartsWith on the untrimmed filter, pinyin
                        // by case-insensitive Contains. Only distinct names are kept, so parts
                        // sharing a name appear once.
                        _CacheContext.Where(datas => (datas.PartAlias.StartsWith(filter) || (!string.IsNullOrWhiteSpace(datas.PinYin) && datas.PinYin.ToUpper().Contains(filter.ToUpper())))).
                            Select(datas => datas.PartAlias).
                            Distinct().
                            Take(50).
                            ToList().
                            ForEach(item =>
                            {
                                filterParts.Add(new CommonPartSuggestionModel()
                                {
                                    PartAlias = item,
                                });
                            });
                    }

                    if (filter.Length >= filterNumber)
                    {
                        filterString = filter;
                    }
                }
            }
            catch
            {
                //不容忍因为异常出现搜索的意外关闭掉
            }
            // An exception anywhere above is swallowed and the names gathered so far are returned.
            return filterParts;
        }

        /// <summary>
        /// 清空缓存数据
        /// </summary>
        private void ClearCacheContext()
        {
            _CacheContext = null;
        }

        /// <summary>
        /// 设置要缓存的数据
        /// </summary>
        private void SetCacheContext(String filter)
        {
            List<CommonPartsSimple> lstTmp = new List<CommonPartsSimple>();
            List<PartNamePyModel> lstResult = null;
            // Only 0 selects GetBuyPartName; every other value uses GetSalePartName.
            if (TypeFlg == 0)
            {
                lstResult = BaseWcfDataLoader.Instance.GetBuyPartName(filter);
            }
            else
            {
                lstResult = BaseWcfDataLoader.Instance.GetSalePartName(filter);
            }

            if (lstResult != null && lstResult.Count > 0)
            {
                lstResult.ForEach(item =>
                {
                    lstTmp.Add(new CommonPartsSimple()
                    {
                        PartAlias = item.part_name,
                        PinYin = item.part_name_py
                    });
                });
            }
            _CacheContext = lstTmp;
        }

    }

    /// <summary>
    /// 找件自动联想容器model
    /// </summary>
    public class CommonPartSuggestionModel
    {
        private string _PartAlias;
        public string PartAlias
        {
            get
            {
                return _PartAlias;
            }
            set
            {
                _PartAlias = value;
                // Setting PartAlias also sets DisplayItemText, so the shown text follows the alias
                // unless DisplayItemText is set afterwards.
                DisplayItemText = value;
            }
        }

        private string _DisplayItemText;
        public string DisplayItemText
        {
            get
            {
                return _DisplayItemText;
            }
            set
            {
                _DisplayItemText = value;
            }
        }
        public override string ToString()
        {
            // The alias is the item's string form.
            return PartAlias;
        }
    }
}
