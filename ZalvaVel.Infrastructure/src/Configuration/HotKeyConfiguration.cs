/*
 * Resolves keyboard shortcut strings for a set of named commands. Most properties read an
 * application setting on every access and pass it through GetHotKeyValue, which swaps it for the
 * value mapped to it in the shared vList dictionary when such a value exists. HotKey_ImportOrder
 * and HotKey_Alliance instead read an XML value with a built-in default. Only HotKey_Alliance
 * passes that XML value through the dictionary. Nothing is cached, so a changed setting or
 * dictionary entry is seen on the next read.
 */
using System.Linq;
using System.ComponentModel.Composition;
using System.Windows.Input;
using System.Configuration;
using System.Collections.Generic;
using ZalvaVel.Infrastructure.Enum;
using ZalvaVel.Common;
using ZalvaVel.Common.Log;
using ZalvaVel.Infrastructure.Modules;
using ZalvaVel.Infrastructure.Utils;

namespace ZalvaVel.Infrastructure.Configuration
{
    public static class HotKeyConfiguration
    {
        /// <summary>
        /// This field keeps the dictionary instance it was given on first use of this class, so
        /// later reassignment of ZalvaVelBase.vDictionary is not seen here.
        /// </summary>
        private static Dictionary<string, string> vList = ZalvaVelBase.vDictionary;

        /// <summary>
        /// Maps a raw setting to its configured value, returning the input unchanged when no usable
        /// mapping exists; for example, with vList holding "A" mapped to "B", "A" gives "B" and "C"
        /// gives "C".
        /// </summary>
        private static string GetHotKeyValue(string AHotKey)
        {
            // An empty vList skips the loop entirely, so the input comes straight back. Otherwise
            // the first pass decides the result, because every pass runs the same search.
            foreach (KeyValuePair<string, string> vHotKey in vList)
            {
                // When no key matches, FirstOrDefault yields a default pair whose Value is null. A
                // null AHotKey also matches no key, because dictionary keys cannot be null.
                KeyValuePair<string, string> vItem = vList.Where(p => p.Key == AHotKey).FirstOrDefault();

                // A matching key whose value is empty or only whitespace counts as no match, so
                // the raw setting wins rather than a blank shortcut.
                if (!string.IsNullOrWhiteSpace(vItem.Value))
                { return vItem.Value; }
            }
            // Also returns null when the setting key is absent from AppSettings, since that lookup
            // yields null.
            return AHotKey;
        }

        /// <summary>
        /// 新建询价单
		/// HotKey_New
        /// </summary>
        public static string HotKey_New
        {
            // AppSettings is queried on each get, so the key name here must match the
            // configuration entry exactly.
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_New"]); }
        }

        /// <summary>
        /// 增加配件行
		/// HotKeyPartAdd
        /// </summary>
        public static string HotKeyPartAdd
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyPartAdd"]); }
        }

        /// <summary>
        /// 删除配件行
        /// </summary>
        public static string HotKeyPartDelete
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyPartDelete"]); }
        }

        /// <summary>
        /// 删除询价单
		/// HotKey_Delete
        /// </summary>
        public static string HotKey_Delete
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_Delete"]); }
        }

        /// <summary>
        /// 打印
		/// HotKey_Print
        /// </summary>
        public static string HotKey_Print
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_Print"]); }

        }
        /// <summary>
        /// 导入订单
        /// HotKey_ImportOrder
        /// </summary>
        public static string HotKey_ImportOrder
        {
            // Uses the XML value, or "F9" when none is found, directly without a dictionary
            // lookup, so a vList entry for it has no effect here.
            get { return Common.Views.Base.CommonBase.GetXmlValue(0, "HotKey_ImportOrder", "F9"); }

        }
        /// <summary>
        /// 导出
		/// HotKey_Export
        /// </summary>
        public static string HotKey_Export
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_Export"]); }
        }

        /// <summary>
        /// 标记急料
		/// HotKey_AddUrgent
        /// </summary>
        public static string HotKey_AddUrgent
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_AddUrgent"]); }

        }

        /// <summary>
        /// 保存
		/// HotKey_Save
        /// </summary>
        public static string HotKey_Save
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_Save"]); }

        }
        /// <summary>
        /// 删除子报价
		/// HotKey_SettingDelete
        /// </summary>
        public static string HotKey_SettingDelete
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_SettingDelete"]); }

        }
        /// <summary>
        /// 发布
		/// HotKeyPublish
        /// </summary>
        public static string HotKeyPublish
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyPublish"]); }

        }

        /// <summary>
        /// 克隆
		/// HotKeyClone
        /// </summary>
        public static string HotKeyClone
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyClone"]); }

        }
        /// <summary>
        /// 重置密码
		/// HotKeyReSetPwd
        /// </summary>
        public static string HotKeyReSetPwd
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyReSetPwd"]); }

        }

        /// <summary>
        /// 查询
		/// HotKeyQuery
        /// </summary>
        public static string HotKeyQuery
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyQuery"]); }

        }
        /// <summary>
        /// 高级查询
		/// HotKeyAdvanQuery
        /// </summary>
        public static string HotKeyAdvanQuery
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyAdvanQuery"]); }

        }

        /// <summary>
        /// 导入SPP
		/// HotKey_Alliance
        /// </summary>
        public static string HotKey_Alliance
        {
            // Unlike HotKey_ImportOrder, the XML value, defaulting to "F10", is still run through
            // GetHotKeyValue, so a vList entry keyed by that value replaces it.
            get { return GetHotKeyValue(Common.Views.Base.CommonBase.GetXmlValue(0, "HotKey_Alliance", "F10")); }
        }

        /// <summary>
        /// 审核
		/// HotKeyAudit
        /// </summary>
        public static string HotKeyAudit
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyAudit"]); }
        }

        /// <summary>
        /// 结束
		/// HotKeyEnd
        /// </summary>
        public static string HotKeyEnd
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyEnd"]); }
        }
        /// <summary>
        /// 历史单据
		/// HotKeyHistory
        /// </summary>
        public static string HotKeyHistory
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyHistory"]); }
        }

        /// <summary>
        /// 详细
		/// HotKeyDetail
        /// </summary>
        public static string HotKeyDetail
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyDetail"]); }
        }
        /// <summary>
        /// 打印条码
		/// HotKey_PrintCode
        /// </summary>
        public static string HotKey_PrintCode
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_PrintCode"]); }

        }

        /// <summary>
        /// 刷新
		/// HotKeyRefresh
        /// </summary>
        public static string HotKeyRefresh
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyRefresh"]); }

        }

        /// <summary>
        /// 导入
	    /// HotKey_Import
        /// </summary>
        public static string HotKey_Import
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_Import"]); }

        }

        /// <summary>
        /// 粘贴板
		/// HotKeyPasteBoard
        /// </summary>
        public static string HotKeyPasteBoard
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyPasteBoard"]); }

        }
        /// <summary>
        /// 显示粘贴板
		/// HotKeyShowPasteBoard
        /// </summary>
        public static string HotKeyShowPasteBoard
        {
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKeyShowPasteBoard"]); }
        }
        /// <summary>
        /// 复制
		/// HotKey_Copy
        /// </summary>
        public static string HotKey_Copy
        {
            // Follows the same path as most properties: the setting value is read, then mapped
            // through vList when a non-blank entry exists.
            get { return GetHotKeyValue(ConfigurationManager.AppSettings["HotKey_Copy"]); }
        }
    }

}
