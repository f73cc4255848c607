/*
 * Suggests saved query conditions read from CondQuerySetting.xml in the application's base
 * directory. AutoFilterCondQueryNew installs a CondQuerySuggestionProvider. Each GetSuggestions
 * call reloads the whole file into _CacheContext, keeps entries whose key begins with the
 * upper-cased filter, and wraps up to 20 of their values in CondQuerySuggestionModel rows. Because
 * the file is read on every call, changes to it show on the next lookup.
 */
using System;
using System.Collections;
using System.Linq;
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using System.Collections.Generic;
using ZalvaVel.Epc.Models;
using System.Windows;
using ZalvaVel.Common.Views.Base;
using System.Xml.Serialization;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Util;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    ///     绑定模式选择控件
    /// </summary>
    public class AutoFilterCondQueryNew : AutoCompleteTextBox
    {

        public AutoFilterCondQueryNew()
        {
            Provider = new CondQuerySuggestionProvider();
            ToggleVisibility = Visibility.Visible;
            IsSetDefaultValueWhenEmpty = false;
        }

        public class CondQuerySuggestionProvider : ISuggestionProvider
        {
            #region 缓存数据

            /// <summary>
            /// 缓存数据源
            /// </summary>
            private List<SettingsModel> _CacheContext;

            #endregion

            #region 过滤数据

            /// <summary>
            /// 数据类型过滤
            /// </summary>
            /// <param name="filter"></param>
            /// <returns></returns>
            public IEnumerable GetSuggestions(string filter, int type)
            {
                List<CondQuerySuggestionModel> filterVins = new List<CondQuerySuggestionModel>();
                try
                {
                    // Clearing on an empty filter has no lasting effect, since SetCacheContext
                    // below reloads the file on every call anyway.
                    if (string.IsNullOrEmpty(filter))
                    {
                        this.ClearCacheContext();
                    }

                    this.SetCacheContext(filter);

                    if (_CacheContext != null)
                    {
                        // Keys are compared with StartsWith against the upper-cased filter, so a
                        // key stored in lower case never matches typed text. Only AValue reaches
                        // the suggestion, and Take(20) caps the list.
                        _CacheContext
                            .Where(datas => datas.AKey.StartsWith(filter.ToUpper()))
                            .Distinct().Take(20).ToList().ForEach(item =>
                            {
                                filterVins.Add(new CondQuerySuggestionModel() { CondQuery = item.AValue });
                            });
                    }
                }
                catch { }
                // Exceptions are swallowed, and the list built so far is returned, usually empty.
                return filterVins;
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
            /// 设置缓存数据
            /// </summary>
            /// <param name="filter"></param>
            private void SetCacheContext(string filter)
            {
                // The path joins the base directory and the file name by plain concatenation.
                string settingFileName = AppDomain.CurrentDomain.BaseDirectory + "CondQuerySetting.xml";

                LocalSettingRoot localSettingRoot = new LocalSettingRoot();
                localSettingRoot = XmlSerializerHelper.DeSerializeObject<LocalSettingRoot>(settingFileName);

                List<SettingsModel> caches = new List<SettingsModel>();
                // Copies each key and value into a new SettingsModel, so the cache holds separate
                // objects from the deserialized root.
                foreach (SettingsModel setting in localSettingRoot.SubLocalSetting)
                {
                    SettingsModel model = new SettingsModel();
                    model.AKey = setting.AKey;
                    model.AValue = setting.AValue;

                    caches.Add(model);
                }

                if (caches != null)
                {
                    _CacheContext = caches.ToList();
                }
            }

            #endregion
        }

        /// <summary>
        /// Suggestion row. Setting CondQuery also sets DisplayItemText, and ToString returns
        /// CondQuery.
        /// </summary>
        public class CondQuerySuggestionModel
        {
            private string condQuery;
            public string CondQuery { get { return condQuery; } set { condQuery = value; DisplayItemText = condQuery; } }

            private string _DisplayItemText;
            public string DisplayItemText
            {
                get { return _DisplayItemText; }
                set { _DisplayItemText = value; }
            }

            public override string ToString()
            {
                return CondQuery;
            }
        }
    }
}
