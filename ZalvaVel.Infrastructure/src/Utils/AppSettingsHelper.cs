/*
 * Typed reads of appSettings entries from the application configuration, each falling back to a
 * caller-supplied default.
 */
using ZalvaVel.Common.Log;
using System.Configuration;

namespace ZalvaVel.Infrastructure.Utils
{
    public class AppSettingsHelper
    {
        public const string C_LicenseServAddress = "LicenseServAddress";

        public static int GetInt(string key, int defaultValue = 0)
        {
            string str = ConfigurationManager.AppSettings[key];
            // A missing or empty entry returns the default, and so does text that does not parse,
            // e.g. "abc" gives defaultValue.
            if (!string.IsNullOrEmpty(str))
            {
                int result = 0;
                if (!int.TryParse(str, out result))
                    result = defaultValue;
                return result;
            }
            return defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string str = ConfigurationManager.AppSettings[key];
            // An entry set to an empty string also yields the default.
            if (string.IsNullOrEmpty(str))
                return defaultValue;
            return str;
        }
    }
}
