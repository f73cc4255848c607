/*
 * Holds the add-supplier user control, which only binds a new AddSupCarViewModel, and the supplier
 * autocomplete box. AutoFilterSupplierNew sends typed text to a SupplierSuggestionProvider. The
 * provider loads suppliers through GetBuyPartSupplier and keeps that list while each filter
 * extends the previous one. Suggestions match name, pinyin or phone fields, with the shortest name
 * first and at most 50 returned. On losing focus, the box drops the selection for empty text. It
 * picks the first suggestion only for non-blank text with IsSetDefaultValueWhenEmpty on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using System.Windows.Markup;
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using ZalvaVel.Common.Control.AutoCompleteTextbox;
using ZalvaVel.Common.Views.Modules;
using Microsoft.Practices.Prism.Events;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using System.Collections;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// AddSupCartUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class AddSupCartUserControl : UserControl
    {
        private ZalvaVel.Common.Views.ViewModel.AddSupCarViewModel MainVM;
        public AddSupCartUserControl()
        {
            InitializeComponent();

            this.DataContext = MainVM = new ZalvaVel.Common.Views.ViewModel.AddSupCarViewModel();
        }
    }

    /// <summary>
    /// 供应商自动联想控件
    /// </summary>
    public class AutoFilterSupplierNew : ZalvaVel.Common.Control.AutoCompleteTextbox.Editors.AutoCompleteTextBox
    {
        public AutoFilterSupplierNew()
        {
            // Each box gets its own provider, so cache and last filter are per box; only the lock
            // is shared.
            Provider = new SupplierSuggestionProvider();
            IsSetDefaultValueWhenEmpty = false; 
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (this.Editor != null)
            {
                // Hooked once the template supplies Editor; without an editor no lost-focus
                // handling is added.
                this.Editor.LostFocus += new RoutedEventHandler(OnEditorLostFocus);
            }
        }

        private void OnEditorLostFocus(object sender, RoutedEventArgs e)
        {
            // Emptied text drops the selection, so the box does not keep a supplier it no longer
            // shows.
            if (string.IsNullOrEmpty(this.Text))
            {
                this.SelectedItem = null;
            }

            if (this.SelectedItem == null)
            {
                ListBox itemsSelector = this.ItemsSelector as ListBox;
                // Unlike the client box, whitespace-only text gets no default; with the flag
                // false, as the constructor sets it, SelectedItem stays null.
                if (this.Text != null && this.Text.Trim() != ""
                    && itemsSelector != null
                    && itemsSelector.Items != null
                    && itemsSelector.Items.Count > 0
                    && this.IsSetDefaultValueWhenEmpty)
                {
                    this.SelectedItem = itemsSelector.Items[0];
                }
            }
        }
    }

    /// <summary>
    /// 供应商联想
    /// </summary>
    public class SupplierSuggestionProvider : ZalvaVel.Common.Control.AutoCompleteTextbox.Editors.ISuggestionProvider
    {
        /// <summary>
        /// Previous non-empty filter; the cache is kept only when the new filter starts with it, by
        /// ordinal comparison.
        /// </summary>
        private string filterString = "";
        /// <summary>
        /// A filter shorter than filterNumber characters clears the cached list.
        /// </summary>
        private int filterNumber = 1;
        /// <summary>
        /// 当前控件需要的缓存数据
        /// </summary>
        private List<SupplierSimpleModel> _CacheContext = null;

        /// <summary>
        /// 经销商才显示直营店的标志，ERM需要
        /// </summary>
        public int IsShowChain { get; set; }

        /// <summary>
        /// 搜索
        /// </summary>
        public IEnumerable GetSuggestions(string filter, int type)
        {
            IsShowChain = type;
            List<SupplierSimpleModel> FilterModelList = new List<SupplierSimpleModel>();
            try
            {
                // The static lock makes all provider instances and their server loads run one at a
                // time.
                lock (_Lock)
                {
                    //过滤数据为空时，直接清除缓存数据
                    if (string.IsNullOrEmpty(filter))
                    {
                        ClearCacheContext();
                        return null;
                    }
                    //过滤数据小于1个字符时，直接清除缓存数据
                    if (filter.Length < filterNumber)
                    {
                        ClearCacheContext();
                        return null;
                    }

                    //判断是否为一样的字符，如果不一样则清除
                    if (filter.Length >= filterNumber)
                    {
                        // Example: after "ab" the cache stays for "abc", but "a" or "xb" does not
                        // extend it and loads a new list.
                        if (!string.IsNullOrEmpty(filterString) && !filter.StartsWith(filterString, StringComparison.Ordinal))
                        {
                            // Deleting also reloads: after "abc", the filter "ab" does not start
                            // with "abc", so the cache is dropped and the server is queried for
                            // "ab".
                            ClearCacheContext();
                        }
                    }

                    //如果缓存数据为空则构造缓存数据
                    if (_CacheContext == null || _CacheContext.Count == 0
                        )
                    {
                        // The server is queried with the whole current filter, and later filters
                        // that extend it only filter this cache.
                        SetCacheContext(filter);
                    }

                    //构造可选择数据
                    if (_CacheContext != null)
                    {
                        // The trimmed filter is compared with the name case-sensitively, with
                        // pinyin ignoring case, and with the four phone fields as substrings;
                        // SetCacheContext sets only name and pinyin. Ordering is by name length
                        // and then by name, so for "ab", "ab" precedes "abc".
                        FilterModelList = _CacheContext.Where(datas => (((datas.SupplierName != null && datas.SupplierName.Trim().Contains(filter.Trim())))
                            || (!string.IsNullOrWhiteSpace(datas.PinYin) && datas.PinYin.ToUpper().Contains(filter.Trim().ToUpper()))
                            || (!string.IsNullOrWhiteSpace(datas.Phone) && datas.Phone.Contains(filter.Trim()))
                            || (!string.IsNullOrWhiteSpace(datas.Phone2) && datas.Phone2.Contains(filter.Trim()))
                            || (!string.IsNullOrWhiteSpace(datas.Mobile) && datas.Mobile.Contains(filter.Trim()))
                            || (!string.IsNullOrWhiteSpace(datas.Mobile2) && datas.Mobile2.Contains(filter.Trim()))
                            )).
                            OrderBy(datas => (datas.SupplierName ?? "").Length).
                            ThenBy(datas => datas.SupplierName).
                            Distinct().
                            Take(50).
                            ToList();
                    }


                    // Updated on every non-empty filter, so the prefix check compares against the
                    // latest text.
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
            // Exceptions are swallowed, so a failed load yields an empty list instead of an error.
            return FilterModelList;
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
            // The full current filter is sent to the server.
            List<SupplierPyModel> lstResult = BaseWcfDataLoader.Instance.GetBuyPartSupplier(filter);

            if (lstResult != null && lstResult.Count > 0)
            {
                List<SupplierSimpleModel> lstSup = new List<SupplierSimpleModel>();
                lstResult.ForEach(item =>
                    {
                        lstSup.Add(
                            new SupplierSimpleModel()
                            {
                                SupplierName = item.supplier_name,
                                PinYin = item.supplier_name_py
                            });
                    });

                // A null or empty reply leaves _CacheContext null, so GetSuggestions returns an
                // empty list and the next call queries again.
                _CacheContext = lstSup;
            }
        }

        /// <summary>
        /// One static lock object serves every SupplierSuggestionProvider.
        /// </summary>
        private static Object _Lock = new Object();

    }

}
