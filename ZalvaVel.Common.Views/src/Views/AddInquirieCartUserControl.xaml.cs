/*
 * Supplies a customer autocomplete box. AutoFilterClientNew hands each typed filter to its own
 * ClientSuggestionProvider. The provider loads a customer list from BaseWcfDataLoader, keeps it
 * while the first character stays the same, and filters it locally. Suggestions match name, pinyin
 * or phone fields, with the shortest name first and at most 50 returned. When the inner editor
 * loses focus, empty text clears the selection. The first suggestion becomes the default only when
 * IsSetDefaultValueWhenEmpty is true. Cache and last filter belong to each provider, but every
 * provider shares one static lock.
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
    /// 客户自动联想控件
    /// </summary>
    public class AutoFilterClientNew : ZalvaVel.Common.Control.AutoCompleteTextbox.Editors.AutoCompleteTextBox
    {
        public AutoFilterClientNew()
        {
            // Each box owns a separate provider, so caches are not shared between boxes; the
            // default-selection flag starts false.
            Provider = new ClientSuggestionProvider();
            IsSetDefaultValueWhenEmpty = false;
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Editor exists only once the template is applied, so the lost-focus hook is added
            // here and skipped for a template without an editor.
            if (this.Editor != null)
            {
                this.Editor.LostFocus += new RoutedEventHandler(OnEditorLostFocus);
            }
        }

        private void OnEditorLostFocus(object sender, RoutedEventArgs e)
        {
            // Emptied text drops the selection, so the box does not keep a customer it no longer
            // shows.
            if (string.IsNullOrEmpty(this.Text))
            {
                this.SelectedItem = null;
            }

            if (this.SelectedItem == null)
            {
                ListBox itemsSelector = this.ItemsSelector as ListBox;
                // Falls back to the first suggestion only when the list has items and
                // IsSetDefaultValueWhenEmpty is true; otherwise SelectedItem stays null.
                if (itemsSelector != null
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
    /// 客户联想
    /// </summary>
    public class ClientSuggestionProvider : ZalvaVel.Common.Control.AutoCompleteTextbox.Editors.ISuggestionProvider
    {
        /// <summary>
        /// Last filter of at least filterNumber characters; its first filterNumber characters
        /// decide whether the cache still fits the next filter.
        /// </summary>
        private string filterString = "";
        /// <summary>
        /// With 1, only the first character keys the cache: typing "a" then "ab" reuses the list
        /// loaded for "a", while "b" clears it and reloads.
        /// </summary>
        private int filterNumber = 1;
        /// <summary>
        /// 当前控件需要的缓存数据
        /// </summary>
        private List<CustomerSimpleModel> _CacheContext = null;

        public int IsShowChain { get; set; }

        /// <summary>
        /// 搜索客户的联想词
        /// </summary>
        public IEnumerable GetSuggestions(string filter, int type)
        {
            IsShowChain = type;
            List<CustomerSimpleModel> FilterModelList = new List<CustomerSimpleModel>();
            try
            {
                // _Lock is static, so calls from all provider instances, including the server load
                // in SetCacheContext, run one at a time.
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
                        // filterString is stored only when it has at least filterNumber
                        // characters, so its Substring cannot run past its end.
                        if (!string.IsNullOrEmpty(filterString) && filter.Substring(0, filterNumber) != filterString.Substring(0, filterNumber))
                        {
                            ClearCacheContext();
                        }
                    }

                    //如果缓存数据为空则构造缓存数据
                    if (_CacheContext == null || _CacheContext.Count == 0
                        )
                    {
                        // A load that returned no rows leaves the cache null, so the next call
                        // queries the server again instead of reusing an empty list.
                        SetCacheContext(filter);
                    }

                    //构造可选择数据
                    if (_CacheContext != null)
                    {
                        // The trimmed filter is compared case-sensitively with the trimmed name
                        // and case-insensitively with pinyin. Results are ordered by name length,
                        // then by name. For "ab", the name "ab" comes before "abc".
                        FilterModelList = _CacheContext.Where(datas => (((datas.CustomerName != null && datas.CustomerName.Trim().Contains(filter.Trim())))
                            || (!string.IsNullOrWhiteSpace(datas.PinYin) && datas.PinYin.ToUpper().Contains(filter.Trim().ToUpper()))

                            || (!string.IsNullOrWhiteSpace(datas.Phone) && datas.Phone.Contains(filter.Trim()))
                            || (!string.IsNullOrWhiteSpace(datas.Phone2) && datas.Phone2.Contains(filter.Trim()))
                            || (!string.IsNullOrWhiteSpace(datas.Mobile) && datas.Mobile.Contains(filter.Trim()))
                            || (!string.IsNullOrWhiteSpace(datas.Mobile2) && datas.Mobile2.Contains(filter.Trim()))
                            )).
                            OrderBy(datas => (datas.CustomerName ?? "").Length).
                            ThenBy(datas => datas.CustomerName).
                            Distinct().
                            Take(50).
                            ToList();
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
            // Exceptions inside the lock are swallowed, so the caller gets the list as far as it
            // was built, usually empty; null is returned only for an empty or too short filter.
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
        /// 基本客户查询
        /// </summary>
        private void SetCacheContext(String filter)
        {
            // The whole current filter is sent to the server, and each result fills only name and
            // pinyin; the phone fields are left unset here.
            List<ClientPyModel> lstResult = BaseWcfDataLoader.Instance.GetSalePartSupplier(filter);

            if (lstResult != null && lstResult.Count > 0)
            {
                List<CustomerSimpleModel> lstCustomer = new List<CustomerSimpleModel>();
                lstResult.ForEach(item =>
                    {
                        lstCustomer.Add(
                            new CustomerSimpleModel()
                            {
                                CustomerName = item.client_name,
                                PinYin = item.client_name_py,
                            });
                    });

                // Assigned only for a non-empty reply, so a null or empty reply leaves the cache
                // null, as GetSuggestions found it.
                _CacheContext = lstCustomer;
            }
        }

        private static Object _Lock = new Object();

    }
}
