/*
 * Exposes application settings as static properties backed by two stores. Most properties read and
 * write keyed text through CommonBase.GetXmlValue and SetXmlValue with store index 0. They pass a
 * string default and parse the text with TryParse. The hot-key properties and EpcType read
 * ConfigurationManager.AppSettings instead. The hot-key setters write the executable's config file
 * through ConfigurationService.GetInstance, which refreshes the section so the next read sees the
 * new value. Nothing is cached here: every get goes back to its store.
 */
using System;
using System.Configuration;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Common.Views.Configuration
{
    public static class Configuration
    {
        /// <summary>
        /// 全局窗口的宽度
        /// </summary>
        public static int GlobalWindowWidth
        {
            get
            {
                // TryParse overwrites result even on failure, setting it to 0, so the 1600
                // initializer is never what bad text yields; the clamp below then turns that 0
                // into 1024. Example: stored "1280" returns 1280, stored "800" returns 1024.
                int result = 1600;
                int.TryParse(CommonBase.GetXmlValue(0, "GlobalWindowWidth", "1600"),out result);

                if (result < 1024)
                {
                    return 1024;
                }
                else
                {
                    return result;
                }
            }
            set
            {
                // The setter stores the value unclamped; the 1024 minimum is applied only when
                // reading.
                CommonBase.SetXmlValue(0, "GlobalWindowWidth", value.ToString());
            }
        }

        /// <summary>
        /// 全局窗口的高度
        /// </summary>
        public static int GlobalWindowHeight
        {
            get
            {
                int result = 900;
                int.TryParse(CommonBase.GetXmlValue(0, "GlobalWindowHeight", "900"),out result);

                // Same kind of floor as the width: stored "600" or unparsable text both come back
                // as 768.
                if (result<768)
                {
                    return 768;
                }
                else
                {
                    return result;
                }
            }
            set
            {
                // Height is stored unclamped, like the width.
                CommonBase.SetXmlValue(0, "GlobalWindowHeight", value.ToString());
            }
        }

        /// <summary>
        /// 是否支持将整个模块自适应调整大小
        /// </summary>
        public static bool IsSupporScale
        {
            get
            {
                bool result = false;
                // bool.TryParse ignores case, so the "True" or "False" text written by the setter
                // parses back; any other text sets result to false.
                bool.TryParse(CommonBase.GetXmlValue(0, "IsSupporScale", "true"),out result);
                return result;
            }
            set
            {
                CommonBase.SetXmlValue(0, "IsSupporScale", value.ToString());
            }
        }

        /// <summary>
        /// APCQQURL
        /// </summary>
        public static string QQUri
        {
            get
            {
                // Plain strings are returned as stored, with no parsing or checking.
                return CommonBase.GetXmlValue(0, "QQUri", "");
            }
            set
            {
                CommonBase.SetXmlValue(0, "QQUri", value);
            }
        }

        /// <summary>
        /// 手机连接助手下载链接
        /// </summary>
        public static string PhoneHelperUri {
            get {
                return CommonBase.GetXmlValue(0, "PhoneHelperUri", "");
            }
            set {
                CommonBase.SetXmlValue(0, "PhoneHelperUri", value);
            }
        }

        /// <summary>
        /// 全局字体大小
        /// </summary>
        public static double GlobalFontSize
        {
            get {
                double result = 15;
                // A failed parse leaves result at 0, not 15; only the setter maps 0 back to the
                // default. The text is written with ToString and read with TryParse, both in the
                // current culture.
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalFontSize","15"), out result);
                return result;
            }
            set {
                // Zero is treated as unset and replaced by the default before saving, so setting 0
                // stores "15"; negative or any other values are stored as given.
                if (value==0)
                {
                    value = 15;
                }
                CommonBase.SetXmlValue(0, "GlobalFontSize",value.ToString ());
            }
        }
        /// <summary>
        /// 全局菜单1等字体大小
        /// </summary>
        public static double GlobalMenu1FontSize
        {
            get
            {
                double result = 17;
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalMenu1FontSize","17"), out result);
                return result;
            }
            set
            {
                // Same zero-to-default rule as the other font sizes, here with default 17.
                if (value == 0)
                {
                    value = 17;
                }
                CommonBase.SetXmlValue(0, "GlobalMenu1FontSize",value.ToString ());
            }
        }
        /// <summary>
        /// 全局菜单2等字体大小
        /// </summary>
        public static double GlobalMenu2FontSize
        {
            get
            {
                double result = 17;
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalMenu2FontSize","17"), out result);
                return result;
            }
            set
            {
                if (value == 0)
                {
                    value = 17;
                }
                CommonBase.SetXmlValue(0, "GlobalMenu2FontSize", value.ToString());
            }
        }

        /// <summary>
        /// 全局表头字体大小
        /// </summary>
        public static double GlobalTableHeadFontSize
        {
            get
            {
                double result = 15;
                // Table header size defaults to 15 in the store call, but unparsable text yields
                // 0, which callers receive as is.
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalTableHeadFontSize","15"), out result);
                return result;
            }
            set
            {
                if (value == 0)
                {
                    value = 15;
                }
                CommonBase.SetXmlValue(0, "GlobalTableHeadFontSize", value.ToString());
            }
        }

        /// <summary>
        /// 产品编辑界面字体大小
        /// </summary>
        public static double GlobalSheetFontSize
        {
            get
            {
                double result = 13;
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalSheetFontSize","13"), out result);
                return result;
            }
            set
            {
                if (value == 0)
                {
                    value = 13;
                }
                CommonBase.SetXmlValue(0, "GlobalSheetFontSize", value.ToString());
            }
        }

        /// <summary>
        /// 左侧产品链接按钮字体大小
        /// </summary>
        public static double GlobalProBtnFontSize
        {
            get
            {
                double result = 14;
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalProBtnFontSize","14"), out result);
                return result;
            }
            set
            {
                if (value == 0)
                {
                    value = 14;
                }
                CommonBase.SetXmlValue(0, "GlobalProBtnFontSize", value.ToString());
            }
        }

        /// <summary>
        /// 文字显示字体大小
        /// </summary>
        public static double GlobalTextFontSize
        {
            get
            {
                double result = 14;
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalTextFontSize","14"), out result);
                return result;
            }
            set
            {
                if (value == 0)
                {
                    value = 14;
                }
                CommonBase.SetXmlValue(0, "GlobalTextFontSize", value.ToString());
            }
        }

        /// <summary>
        /// 车型切换tab字体大小
        /// </summary>
        public static double GlobalTabFontSize
        {
            get
            {
                double result = 15;
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalTabFontSize","15"), out result);
                return result;
            }
            set
            {
                if (value == 0)
                {
                    value = 15;
                }
                CommonBase.SetXmlValue(0, "GlobalTabFontSize", value.ToString());
            }
        }

        /// <summary>
        /// 按钮字体大小
        /// </summary>
        public static double GlobalBtnFontSize
        {
            get
            {
                double result = 15;
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalBtnFontSize","15"), out result);
                return result;
            }
            set
            {
                if (value == 0)
                {
                    value = 15;
                }
                CommonBase.SetXmlValue(0, "GlobalBtnFontSize", value.ToString());
            }
        }

        /// <summary>
        /// VIN字体大小
        /// </summary>
        public static double GlobalVinFontSize
        {
            get
            {
                double result = 15;
                double.TryParse(CommonBase.GetXmlValue(0, "GlobalVinFontSize","15"), out result);
                return result;
            }
            set
            {
                if (value == 0)
                {
                    value = 15;
                }
                CommonBase.SetXmlValue(0, "GlobalVinFontSize", value.ToString());
            }
        }

        /// <summary>
        /// 仅对当前软件实例确认键起作用
        /// </summary>
        public static string HotKeyWinConfirm
        {
          get
            {
                // AppSettings returns null when the key is absent; no default is applied here.
                return ConfigurationManager.AppSettings["HotKeyWinConfirm"];
            }
            set
            {
                // UpdateConfigValue only changes an add element that already exists for this key
                // in the executable's config file. If that element is missing, the lookup yields
                // null and the call throws. It refreshes the section afterwards, so the getter
                // above reads the new value.
                ConfigurationService.GetInstance.UpdateConfigValue("appSettings", "HotKeyWinConfirm", value);
            }
        }

        /// <summary>
        /// Override Enter For All Windows
        /// </summary>
        public static string HotKeyEnter
        {
            get
            {
                // Read through ConfigurationManager rather than the XML store, so it reflects the
                // config file as last loaded or refreshed.
                return ConfigurationManager.AppSettings["HotKeyEnter"];
            }
            set
            {
                ConfigurationService.GetInstance.UpdateConfigValue("appSettings", "HotKeyEnter", value);
            }
        }

        /// <summary>
        /// Override Esc For All Windows
        /// </summary>
        public static string HotKeyEsc
        {
            get
            {
                return ConfigurationManager.AppSettings["HotKeyEsc"];
            }
            set
            {
                ConfigurationService.GetInstance.UpdateConfigValue("appSettings", "HotKeyEsc", value);
            }
        }

        /// <summary>
        /// Override Query BUTTON For All Windows
        /// </summary>
        public static string HotKeyQuery
        {
            get
            {
                return ConfigurationManager.AppSettings["HotKeyQuery"];
            }
            set
            {
                ConfigurationService.GetInstance.UpdateConfigValue("appSettings", "HotKeyQuery", value);
            }
        }

        /// <summary>
        /// Override Advance Query BUTTON For All Windows
        /// </summary>
        public static string HotKeyAdvanQuery
        {
            get
            {
                return ConfigurationManager.AppSettings["HotKeyAdvanQuery"];
            }
            set
            {
                ConfigurationService.GetInstance.UpdateConfigValue("appSettings", "HotKeyAdvanQuery", value);
            }
        }


        /// <summary>
        /// epc车型通用列表的每页显示数量
        /// </summary>
        public static int EpcModelPageSize
        {
            get
            {
                int result = 20;
                // No range check: unparsable text reads as 0, and a stored 0 or negative number is
                // returned as is.
                int.TryParse(CommonBase.GetXmlValue(0, "EpcModelPageSize", "20"), out result);
                return result;
            }
            set
            {

                // Any int, including 0 or negatives, is written; any clamping is left to readers.
                CommonBase.SetXmlValue(0, "EpcModelPageSize", value.ToString());
            }
        }
        /// <summary>
        /// 是否自动保存用户名和密码
        /// </summary>
        public static bool IsAutoSaveUser {
            get {
                bool result = false;
                // The store is handed "true" as the default text, while text that fails to parse
                // reads as false.
                bool.TryParse(CommonBase.GetXmlValue(0, "IsAutoSaveUser", "true"), out result);
                return result;
            }
            set {
                CommonBase.SetXmlValue(0, "IsAutoSaveUser", value.ToString());
            }
        }

        /// <summary>
        /// 上次登录的用户名
        /// </summary>
        public static string LastUserName {
            get {
                return CommonBase.GetXmlValue(0, "LastUserName", "");
            }
            set {
                CommonBase.SetXmlValue(0, "LastUserName", value.ToString());
            }
        }
        /// <summary>
        /// 上次登录的用户名加密后的密码
        /// </summary>
        public static string LastUserPwd {
            get {
                 // The stored text is ciphertext: the setter encrypts with DesUtils.DESEncrypt and
                 // this getter decrypts with DESDecrypt. Both use the same key and IV arguments,
                 // so the two must change together or saved passwords stop decrypting.
                 return ZalvaVel.Common.Views.Utils.DesUtils.DESDecrypt(CommonBase.GetXmlValue(0, "LastUserPwd", ""), "ABCDEFGH", "12345678");
            }
            set {
                // value is replaced by its encrypted form before saving, so the plain password is
                // never passed to SetXmlValue.
                value = ZalvaVel.Common.Views.Utils.DesUtils.DESEncrypt(value, "ABCDEFGH", "12345678");
                CommonBase.SetXmlValue(0, "LastUserPwd", value);
            }
        }

        /// <summary>
        /// APC车型上次选择厂家ID
        /// </summary>
        public static string LastDaldaraManu {
            get {
                return CommonBase.GetXmlValue(0, "LastDaldaraManu", "");
            }
            set {
                CommonBase.SetXmlValue(0, "LastDaldaraManu", value.ToString());
            }
        }

        /// <summary>
        /// HOR车型上次选择厂家ID
        /// </summary>
        public static string LastHorManu {
            get {
                return CommonBase.GetXmlValue(0, "LastHorManu", "");
            }
            set {
                CommonBase.SetXmlValue(0, "LastHorManu", value.ToString());
            }
        }

        /// <summary>
        /// HOR车型页的总图是否上锁
        /// </summary>
        public static bool HorImageLock {
            get {
                bool result = false;
                // The lock flags share one pattern: "true" is the default text handed to the
                // store, and unparsable text reads as false.
                bool.TryParse(CommonBase.GetXmlValue(0, "HorImageLock", "true"), out result);
                return result;
            }
            set {
                CommonBase.SetXmlValue(0, "HorImageLock", value.ToString());
            }
        }
        /// <summary>
        /// HOR车型页的件号列表第一个是否上锁
        /// </summary>
        public static bool HorPartLock1 {
            get {
                bool result = false;
                // Each lock flag has its own key, so the overview image and the two part lists
                // lock independently.
                bool.TryParse(CommonBase.GetXmlValue(0, "HorPartLock1", "true"), out result);
                return result;
            }
            set {
                CommonBase.SetXmlValue(0, "HorPartLock1", value.ToString());
            }
        }
        /// <summary>
        /// HOR车型页的件号列表第二个是否上锁
        /// </summary>
        public static bool HorPartLock2 {
            get {
                bool result = false;
                bool.TryParse(CommonBase.GetXmlValue(0, "HorPartLock2", "true"), out result);
                return result;
            }
            set {
                CommonBase.SetXmlValue(0, "HorPartLock2", value.ToString());
            }
        }

        /// <summary>
        /// Apc车型页的总图是否上锁
        /// </summary>
        public static bool DaldaraImageLock {
            get {
                bool result = false;
                bool.TryParse(CommonBase.GetXmlValue(0, "DaldaraImageLock", "true"), out result);
                return result;
            }
            set {
                CommonBase.SetXmlValue(0, "DaldaraImageLock", value.ToString());
            }
        }
        /// <summary>
        /// Apc车型页的件号列表是否上锁
        /// </summary>
        public static bool DaldaraPartLock {
            get {
                bool result = false;
                bool.TryParse(CommonBase.GetXmlValue(0, "DaldaraPartLock", "true"), out result);
                return result;
            }
            set {
                CommonBase.SetXmlValue(0, "DaldaraPartLock", value.ToString());
            }
        }

        /// <summary>
        /// epc类型
        /// </summary>
        public static string EpcType {
            get {
                // Fallback chain: a null or empty appSetting leaves "0", and so does any exception
                // while reading it. If AppSettings throws, the assignment never happens, so result
                // keeps its initializer.
                string result = "0";
                try {
                    result = ConfigurationManager.AppSettings["EpcType"];
                    if (string.IsNullOrEmpty(result))
                        result = "0";
                } catch (Exception) {

                }
                return result;
            }
        }
       /// <summary>
        /// 零件精简版
       /// </summary>
        public static bool IsComPart {
            get {
                bool result = false;
                // Unlike the lock flags, the default text handed to the store here is "false".
                bool.TryParse(CommonBase.GetXmlValue(0, "IsComPart", "false"), out result);
                return result;
            }
            set {
                CommonBase.SetXmlValue(0, "IsComPart", value.ToString());
            }
        }

        /// <summary>
        /// 当前电脑是否录入代理服务器
        /// </summary>
        public static bool NoProxyServer {
            get {
                // TryParse sets result to false whenever the text does not parse, so the true
                // initializer is never returned for bad text; true comes only from text such as
                // "true" or "True".
                bool result = true;
                bool.TryParse(CommonBase.GetXmlValue(0, "NoProxyServer", "true"), out result);
                return result;
            }
            set {
                CommonBase.SetXmlValue(0, "NoProxyServer", value.ToString());
            }
        }

        /// <summary>
        /// 专用于下载的是否用内核浏览器
        /// </summary>
        public static bool IsXpUseCef {
            get {
                bool result = false;
                bool.TryParse(CommonBase.GetXmlValue(0, "IsXpUseCef", "false"), out result);
                return result;
            }
            set {
                CommonBase.SetXmlValue(0, "IsXpUseCef", value.ToString());
            }
        }
    }
}
