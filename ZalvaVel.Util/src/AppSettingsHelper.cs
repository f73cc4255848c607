/*
 * Reads values from the application's appSettings section by key and returns a caller-supplied
 * default when the key is absent or its value is empty. GetInt also falls back to the default when
 * the text does not parse as an int.
 */
using System.Configuration;

namespace ZalvaVel.Util
{
    /// <summary>
    /// App节点文本帮助操作类
    /// </summary>
    public class AppSettingsHelper
    {
        #region [AppSetting Key值] ...
        /// <summary>
        /// 授权服务器URI
        /// </summary>
        public const string C_LicenseServAddress = "LicenseServAddress";
        #endregion

        /// <summary>
        /// 根据Api键读取数字值
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns></returns>
        public static int GetInt(string key, int defaultValue = 0)
        {
            // A missing key yields null, which the empty check below treats the same as an empty
            // string.
            var sVal = ConfigurationManager.AppSettings[key];
            if (!string.IsNullOrEmpty(sVal))
            {
                int val = 0;
                // TryParse sets val to 0 when it fails, so the default has to be assigned again
                // here; e.g. "12x" with default 5 returns 5, not 0.
                if (!int.TryParse(sVal, out val))
                {
                    val = defaultValue;
                }
                return val;
            }
            return defaultValue;
        }
        /// <summary>
        /// 根据Api键读取字符串值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string GetString(string key, string defaultValue = "")
        {
            var sVal = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrEmpty(sVal))
            {
                return defaultValue;
            }
            return sVal;
        }



    }
}
