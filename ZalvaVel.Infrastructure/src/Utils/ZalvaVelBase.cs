/*
 * Application-level helpers on top of CommonBase: fixed names for files, formats and registry
 * values, plus small utilities for the installed version, phone-number checks, a date string used
 * with DES, a Base64 test and the stored page size.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalvaVel.Infrastructure.Utils
{
    public class ZalvaVelBase : CommonBase
    {
        public static string GetAppCurrentVersion()
        {
            // The version is taken from the ProductVersion of ZalvaVel.Version.dll in the
            // application directory; a missing file or a version without exactly four parts gives
            // an empty string.
            string verFileName = "ZalvaVel.Version.dll";
            string versionNo = string.Empty;
            string verFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, verFileName);
            if (System.IO.File.Exists(verFile))
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(verFile);
                if (fvi != null)
                {
                    string[] vers = fvi.ProductVersion.Split('.');
                    if (vers.Length == 4)
                    {
                        versionNo = string.Format("{0}.{1}.{2}.{3}", vers[0], vers[1], vers[2], vers[3].PadLeft(4, '0'));
                    }
                }
            }
            return versionNo;
        }

        public const string WXEPCItemName = "EPC服务付费";
        public const string DateTimeFormatString = "yyyy/MM/dd HH:mm:ss";
        public const string DATETIMEFORMATSTR = "yyyy-MM-dd";
        public const int MonthDays = 30;
        public const string UpdatExeName = "EpcUpdater";
        public const string CurAppName = "ZalvaVel.Epc.Main";
        /// <summary>
        /// 验证码的内容
        /// </summary>
        public const string ValidateContent = "发送验证码";

        public static Dictionary<string, string> vDictionary = new Dictionary<string, string>();


        public static bool IsMobilePhone(string input)
        {
            // Accepts exactly 11 digits starting with 1, e.g. 13800000000; a null input makes
            // IsMatch throw.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("^1\\d{10}$");
            return regex.IsMatch(input);
        }

        /// <summary>
        /// Des加密用的时间序列
        /// </summary>
        public static string DESDateValue
        {
            get
            {
                // Month and day are zero-padded and followed by the four-digit year, giving
                // MMddyyyy, e.g. the 7th of March starts with 0307.
                return string.Format("{0}{1}{2}", DateTime.Now.Month.ToString().PadLeft(2, '0'), DateTime.Now.Day.ToString().PadLeft(2, '0'), DateTime.Now.Year);
            }
        }

        public static bool IsBase64Formatted(string AStr)
        {
            try
            {
                // Only parseability is tested, so ordinary text such as abcd also counts as
                // Base64; a null string throws inside and returns false.
                Convert.FromBase64String(AStr);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static int PageSize
        {
            get
            {
                // Read and write use XML slot 0 and the name PageSize through the base class, so
                // both sides must stay in step.
                string s = GetXmlValue(0, "PageSize", "30");
                int i = MonthDays;
                int.TryParse(s, out i);
                return i;
            }
            set
            {
                SetXmlValue(0, "PageSize", value.ToString());
            }
        }

        /// <summary>
        /// 绑定门店--经济单位的服务地址
        /// </summary>
        public const string RegKeyRouteAddress = "EpcSingleAddress";

        /// <summary>
        /// 经济单位的ID
        /// </summary>
        public const string RegKeyStoreId = "StoreId";

        /// <summary>
        /// 经济单位的名称
        /// </summary>
        public const string RegKeyStoreName = "StoreName";

        public const string RegKeyAreaCode = "AreaCode";

        /// <summary>
        /// 服务器注册
        /// </summary>
        public const string RegKeyIsReg = "IsRegisted";
        public const string RegCarIdJpg = "carid.jpg";
        public const string RegBusinessLicenesJpg = "businesslicense.jpg";
        public const string RegStorePhoneJpg = "storephone.jpg";
    }
}
