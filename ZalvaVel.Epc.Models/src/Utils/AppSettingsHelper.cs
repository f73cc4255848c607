/*
 * Reads appSettings values with fallbacks. A missing or empty key yields the given default, and so
 * does an integer value that cannot be parsed.
 */
using System;
using System.Configuration;

namespace ZalvaVel.Epc.Models.Utils
{
    public class AppSettingsHelper
    {
        /// <summary>
        /// <appSettings>配置项:LicenseServAddress
        /// </summary>
        public const string C_LicenseServAddress = "LicenseServAddress";

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value = ConfigurationManager.AppSettings[key];

            if (!string.IsNullOrEmpty(value))
            {
                int intValue;

                // A value such as "abc" or "99999999999" fails TryParse, so defaultValue is
                // returned instead of an exception being thrown.
                if (!Int32.TryParse(value, out intValue))
                {
                    intValue = defaultValue;
                }

                return intValue;
            }

            return defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value = ConfigurationManager.AppSettings[key];

            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
