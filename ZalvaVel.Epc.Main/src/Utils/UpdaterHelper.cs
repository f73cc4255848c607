using System;
using Newtonsoft.Json.Linq;
using ZalvaVel.Epc.Models;
using ZalvaVel.Util;

namespace ZalvaVel.Epc.Main.Utils
{
    /// <summary>
    /// 版本检测: asks the catalogue server (checkversion) about the running version and keeps the
    /// answer for the start-up check and the update window.
    /// </summary>
    public static class UpdaterHelper
    {
        /// <summary>
        /// 是否有新版本 (the server's version is higher than the running one)
        /// </summary>
        public static bool HasNew { get; private set; }

        /// <summary>
        /// 是否强制升级 (only a new version can be forced)
        /// </summary>
        public static bool IsForce { get; private set; }

        public static string NewVersion { get; private set; }

        public static string VersionSummary { get; private set; }

        public static string VersionDetail { get; private set; }

        /// <summary>
        /// 升级包地址, handed to EpcUpdater
        /// </summary>
        public static string Url { get; private set; }

        public static void CheckVersion(string curVersion)
        {
            HasNew = IsForce = false;
            NewVersion = VersionSummary = VersionDetail = Url = null;
            object content = BaseWcfDataLoader.Instance.CheckVersion(curVersion);
            if (content == null)
            {
                return;
            }
            JObject info = JsonHelper.ConvertTo<JObject>(content.ToString());
            NewVersion = (string)info["NewVersion"];
            VersionSummary = (string)info["VersionSummary"];
            VersionDetail = (string)info["VersionDetail"];
            Url = (string)info["Url"];
            System.Version newVer, curVer;
            HasNew = System.Version.TryParse(NewVersion, out newVer) && System.Version.TryParse(curVersion, out curVer) && newVer > curVer;
            IsForce = HasNew && (bool?)info["IsForce"] == true;
        }
    }
}
