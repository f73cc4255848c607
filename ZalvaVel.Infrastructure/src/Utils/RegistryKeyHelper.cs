/*
 * Stores and reads string values under HKEY_LOCAL_MACHINE\software\<Catalog>, by default the
 * ZalvaVelEpcClient key. Writers DES-encrypt every value that is not blank and readers decrypt any
 * value that parses as Base64, both with the same fixed key and IV strings, so the two sides must
 * change together. The 64-bit registry view is used on a 64-bit OS, so 32-bit and 64-bit builds
 * share one physical key. Failures are logged and swallowed; getters then return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Utils;

namespace ZalvaVel.Infrastructure.Utils
{
    public class RegistryKeyHelper
    {
        public const string ZalvaVelClientKey = "ZalvaVelEpcClient";

        /// <summary>
        /// Relative path under the base key; callers append the catalog name, giving
        /// software\ZalvaVelEpcClient by default.
        /// </summary>
        private static string GetSoftWarePath()
        {
            return @"software\";
        }

        public static Dictionary<string, string> GetKeys(string Catalog = ZalvaVelClientKey)
        {
            try
            {
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32))
                {
                    Dictionary<string, string> keyValues = new Dictionary<string, string>();
                    // A missing subkey leaves key null, so the method returns an empty dictionary
                    // rather than null; null means an exception was caught.
                    RegistryKey key = hklm.OpenSubKey(GetSoftWarePath() + Catalog);
                    string[] valueNames = key?.GetValueNames();
                    if (valueNames != null && valueNames.Any())
                    {
                        foreach (var item in valueNames)
                        {
                            // Non-string values are turned into text first; any text that is valid
                            // Base64 is treated as encrypted and decrypted, other values are
                            // returned as stored.
                            string vEncStr = key.GetValue(item, "").ToString();
                            if (ZalvaVelBase.IsBase64Formatted(vEncStr))
                            {
                                vEncStr = DesUtils.DESDecrypt(vEncStr, "ABCDEFGH", "12345678");
                            }
                            keyValues[item] = vEncStr;
                        }
                    }
                    return keyValues;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(string.Empty, ex);
                return null;
            }
        }

        public static string GetKey(string key, string defaultValue, string Catalog = ZalvaVelClientKey)
        {
            try
            {
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32))
                {
                    RegistryKey hkey = hklm.OpenSubKey(GetSoftWarePath() + Catalog);
                    // Falls back to defaultValue when the subkey or value is missing, and the
                    // default itself then goes through the same Base64 check. With a null default
                    // and no stored value, ToString throws and the method returns null from the
                    // catch.
                    string vEncStr = (hkey?.GetValue(key, defaultValue) ?? defaultValue).ToString();
                    if (ZalvaVelBase.IsBase64Formatted(vEncStr))
                    {
                        vEncStr = DesUtils.DESDecrypt(vEncStr, "ABCDEFGH", "12345678");
                    }
                    return vEncStr;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(string.Empty, ex);
                return null;
            }
        }

        public static void SetKey(string key, string value, string Catalog = ZalvaVelClientKey)
        {
            try
            {
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32))
                {
                    // Null or whitespace values are stored unencrypted, with null written as an
                    // empty string.
                    if(!string.IsNullOrWhiteSpace(value))
                    {
                        value = DesUtils.DESEncrypt(value, "ABCDEFGH", "12345678");
                    }
                    // CreateSubKey opens the catalog key or creates it when absent; writing under
                    // HKEY_LOCAL_MACHINE normally needs administrator rights, and a denial ends in
                    // the logged catch.
                    RegistryKey hkey = hklm.CreateSubKey(GetSoftWarePath() + Catalog);
                    hkey.SetValue(key, value ?? "");
                    hklm.Close();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(string.Empty, ex);
            }
        }

        public static void SetKeys(Dictionary<string, string> keys, string Catalog = ZalvaVelClientKey)
        {
            try
            {
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32))
                {
                    RegistryKey hkey = hklm.CreateSubKey(GetSoftWarePath() + Catalog);
                    if (hkey != null)
                    {
                        // Values are written one at a time, so an exception part way through
                        // leaves earlier entries written and later ones not.
                        foreach (KeyValuePair<string, string> item in keys)
                        {
                            string vVal = item.Value;
                            if (!string.IsNullOrWhiteSpace(vVal))
                            {
                                vVal = DesUtils.DESEncrypt(vVal, "ABCDEFGH", "12345678");
                            }
                            hkey.SetValue(item.Key, vVal);
                        }
                    }
                    hklm.Close();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(string.Empty, ex);
            }
        }
    }
}
