using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace EpcUpdater
{
    /// <summary>
    /// 升级流程: the arguments the main program passes (version= oldversion= appname= url=), the
    /// download of the package, its unpacking over the program folder and the restart.
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// 新版本号
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// 当前版本号
        /// </summary>
        public string OldVersion { get; private set; }

        /// <summary>
        /// 程序名称 (without ".exe")
        /// </summary>
        public string AppName { get; private set; }

        /// <summary>
        /// 升级包地址
        /// </summary>
        public string Url { get; private set; }

        public ProductVersion Package { get; private set; }

        /// <summary>
        /// 程序路径
        /// </summary>
        public string AppFullName
        {
            get { return Path.Combine(Package.RootDir, AppName + ".exe"); }
        }

        /// <summary>
        /// Reads "key=value" arguments (keys ignore case; a value may hold '='). Returns null when
        /// appname or url is missing.
        /// </summary>
        public static Updater Parse(string[] args, string rootDir)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string arg in args ?? new string[0])
            {
                int index = arg.IndexOf('=');
                if (index > 0)
                {
                    values[arg.Substring(0, index).Trim()] = arg.Substring(index + 1).Trim();
                }
            }
            string version, oldVersion, appName, url;
            values.TryGetValue("version", out version);
            values.TryGetValue("oldversion", out oldVersion);
            if (!values.TryGetValue("appname", out appName) || !values.TryGetValue("url", out url)
                || string.IsNullOrEmpty(appName) || string.IsNullOrEmpty(url))
            {
                return null;
            }
            string fileName = string.Format("{0}_{1}.zip", appName, version);
            return new Updater
            {
                Version = version,
                OldVersion = oldVersion,
                AppName = appName,
                Url = url,
                Package = new ProductVersion
                {
                    VersionCode = version,
                    FileName = fileName,
                    RootDir = rootDir,
                    ZipFilePath = Path.Combine(rootDir, "Update", fileName)
                }
            };
        }

        /// <summary>
        /// 下载升级包; progress gets the percentage while the download runs. Throws when the
        /// download fails.
        /// </summary>
        public void Download(Action<int> progress)
        {
            LogWriter.Info(string.Format("升级 {0} {1} -> {2}, 下载 {3}", AppName, OldVersion, Version, Url));
            Directory.CreateDirectory(Path.GetDirectoryName(Package.ZipFilePath));
            HttpDownload.DownloadFile(Url, Package.ZipFilePath);
            while (!HttpDownload.IsCompleted)
            {
                progress(HttpDownload.ProgressPercentage);
                Thread.Sleep(200);
            }
            if (HttpDownload.Error != null)
            {
                LogWriter.Error("下载升级包失败:" + HttpDownload.Error.Message);
                throw HttpDownload.Error;
            }
            progress(100);
            Package.FileSize = new FileInfo(Package.ZipFilePath).Length.ToString();
            LogWriter.Info("下载完成:" + Package.FileSize);
        }

        /// <summary>
        /// 关闭程序并解压升级包到程序目录
        /// </summary>
        public bool Install()
        {
            AppHelper.StopApp(AppFullName);
            bool ok = FileZipHelper.DeCompressionZip(Package.ZipFilePath, Package.RootDir);
            LogWriter.Info("解压升级包:" + ok);
            return ok;
        }

        /// <summary>
        /// 重新启动程序
        /// </summary>
        public bool Restart()
        {
            bool ok = AppHelper.StartApp(AppFullName) == 1;
            LogWriter.Info("启动程序:" + ok);
            return ok;
        }
    }
}
