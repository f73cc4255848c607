/*
 * Holds application-wide constants and process-wide static state, plus shared helpers: reading and
 * writing key/value settings in LocalSetting.xml, binding keyboard shortcuts, rendering QR codes,
 * downloading files over HTTP, and fetching and unpacking the CEF package. The settings-backed
 * properties EpcModelPageSize and TimeOut go through GetXmlValue, which writes a missing key back
 * with its default, so the file fills itself on first read. DownloadTask runs on a background task
 * and writes the static DownloadValue, IsDownloadingCef and IsDownloadSuccess values.
 * CheckCefNeedDownload reads those values on the calling side to choose which prompt to show.
 * After a successful extraction the user has to restart, and RestartSoftSys relaunches the
 * executable with the restart argument.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Control;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Util;
using Microsoft.Practices.Prism.Commands;
using System.Windows;
using System.Windows.Input;
using ZalvaVel.Epc.Models;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.TopInfo;
using System.IO;
using System.Linq;
using System.Net;
using ZalvaVel.Browser;
using System.Diagnostics;
using System.Security.Principal;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Media;
using ThoughtWorks.QRCode.Codec;
using Microsoft.Practices.Prism;
using SevenZipNET;

namespace ZalvaVel.Common.Views.Base
{
    /// <summary>
    /// 公用基类
    /// </summary>
    public class CommonBase
    {
        public const string WXItemName = "EPC服务付费";
        /// <summary>
        /// 系统调用返回正确值
        /// </summary>
        public const string SYS_OPERATE_SUCCESS_CODE = "100001";
        /// <summary>
        /// Vin配置路径
        /// </summary>
        public const string VINPath = "VINSetting.xml";
        /// <summary>
        /// 条件查询配置路径
        /// </summary>
        public const string CondQueryPath = "CondQuerySetting.xml";

        /// <summary>
        /// Mutable static defaults of 1024 by 768, not constants, so any code may reassign them for
        /// the whole process.
        /// </summary>
        public static double WindowWidth = 1024;

        public static double WindowHeight = 768;

        /// <summary>
        /// 全部
        /// </summary>
        public const string AllSelectedName = "全部";
        /// <summary>
        /// This is a bare file name. GetXmlValue and SetXmlValue prefix it with AppDomain
        /// BaseDirectory, which normally ends in a separator, so no separator is added here.
        /// </summary>
        public const string XMLPath = "LocalSetting.xml";
        /// <summary>
        /// 默认20条
        /// </summary>
        public const string DEFAULT_VIN_COUNT = "20";
        /// <summary>
        /// 默认30条
        /// </summary>
        public const string DEFAULT_CONDQUERY_COUNT = "30";
        public const string LockVinTip = "锁码在线个数已达购买上限";
        public const string LockVinTip1 = "此客户端不能使用当前EPC,请先绑定";

        /// <summary>
        /// vin配置key名
        /// </summary>
        public const string DEFAULT_VIN_COUNT_STR = "DEFAULT_VIN_COUNT";
        /// <summary>
        /// 条件查询key名
        /// </summary>
        public const string DEFAULT_CONDQUERY_COUNT_STR = "DEFAULT_CONDQUERY_COUNT";
        /// <summary>
        /// These are public static fields rather than constants, so any module can reassign them at
        /// runtime and every reader sees the latest value.
        /// </summary>
        public static int TabItemCnt = 10;
        public static string GlobalProjectCode = "P00001";
        public static string GoToSysMsg = "GoToSysMsg";
        /// <summary>
        /// 默认日期格式
        /// </summary>
        public const string DefDateFormatString = "yyyy/MM/dd";
        /// <summary>
        /// 默认最小日期
        /// </summary>
        public const string DefMinData = "1900/01/01";
        /// <summary>
        /// 默认最大日期
        /// </summary>
        public const string DefMaxData = "9999/01/01";
        /// <summary>
        /// 默认精品系统
        /// </summary>
        public static string GlobalAdvSystem = "DIC020001";
        /// <summary>
        /// 发布状态起始
        /// </summary>
        public const string PublishStateDIC015001 = "DIC015001";
        /// <summary>
        /// 发布状态转客户
        /// </summary>
        public const string PublishStateDIC015010 = "DIC015010";
        /// <summary>
        /// 发布状态转配件厂家
        /// </summary>
        public const string PublishStateDIC015015 = "DIC015015";
        /// <summary>
        /// 分页查询每页默认记录数
        /// </summary>
        public const int PageSize = 1000;
        /// <summary>
        /// 模板公用路径
        /// </summary>
        public const string PublicExcelTemplate = "\\Excel\\公用模板.xlsx";
        /// <summary>
        /// 重启程序参数
        /// </summary>
        public const string ReStarString = "restar";
        /// <summary>
        /// 广告系统代码
        /// </summary>
        public const string AdvactionString = "DIC022003";
        /// <summary>
        /// excel导出筛选项
        /// </summary>
        public const string ExcelFilter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls";

        #region 授权
        /// <summary>
        /// 授权文件加密算法解密
        /// </summary>
        public const string LicenseDeString = "ABCDEFGH";



        #endregion

        #region 坏件满互

        /// <summary>
        /// 秘钥
        /// </summary>
        public const string DESKey = "ABCDEFGH";
        /// <summary>
        /// 密钥向量
        /// </summary>
        public const string DESIV = "12345678";
        #endregion

        #region 气泡提示声音类型
        /// <summary>
        /// 询价提示声音
        /// </summary>
        public const string EnquryMessageDurationType = "XIC013001";
        /// <summary>
        /// 报价提示声音
        /// </summary>
        public const string QuoteMessageDurationType = "XIC013002";
        /// <summary>
        /// 询价声音
        /// </summary>
        public const string EnquryMessageVoiceType = "XIC013003";
        /// <summary>
        /// 报价声音
        /// </summary>
        public const string QuoteMessageVoiceType = "XIC013004";
        /// <summary>
        /// 在线聊天声音
        /// </summary>
        public const string NewMessageVoiceType = "XIC013005";
        #endregion
        /// <summary>
        /// 旧系统登录
        /// </summary>
        public const string BagLoginCode = "1030";
        /// <summary>
        /// 第三方系统登录(自己写单据)
        /// </summary>
        public const string ThirdLoginCode = "1035";

        /// <summary>
        /// Navigation state shared process-wide. List and Dictionary are not thread-safe, so access
        /// from background tasks needs outside locking.
        /// </summary>
        private static List<string> navList = new List<string>();
        /// <summary>
        /// Keys are arbitrary objects, matched through their own Equals and GetHashCode.
        /// </summary>
        private static Dictionary<object, string> disNavList = new Dictionary<object, string>();

        public static List<string> NavList
        {
            get { return navList; }
            // The setter swaps the whole list. Code holding the old reference keeps seeing the old
            // list.
            set { navList = value; }
        }

        public static Dictionary<object, string> DisNavList
        {
            get { return disNavList; }
            // Replacing the dictionary likewise leaves earlier holders pointing at the previous
            // instance.
            set { disNavList = value; }
        }

        /// <summary>
        /// 授权文件
        /// </summary>
        public const string ChartString = "汽配码头";
        /// <summary>
        /// 询价声音文件
        /// </summary>
        public const string EnquiryVoiceString = @"Voice/newEnquiry.mp3";
        /// <summary>
        /// 报价询价文件
        /// </summary>
        public const string QuoteVoiceString = @"Voice/newEnquiryBid.mp3";
        /// <summary>
        /// 沟通消息声音文件
        /// </summary>
        public const string MessageVoiceString = @"Voice/IMSound.mp3";
        /// <summary>
        /// 跳转用Tab切换名
        /// </summary>
        public const string RepairTabName = "ZalvaVel.Epc.RepairInfo.Views.MainUserControl";

        /// <summary>
        /// 取XML配置参数最大个数
        /// </summary>
        /// <param name="type"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetXmlValue(int type, string key, string value)
        {
            // Only type 0 is handled. Any other type returns the caller's default without touching
            // the file.
            if (type == 0)
            {
                try
                {
                    String localPath = AppDomain.CurrentDomain.BaseDirectory + XMLPath;

                    // Starting from an empty root makes a missing file behave like a file with no
                    // entries.
                    LocalSettingRoot localRoot = new LocalSettingRoot();
                    if (File.Exists(localPath))
                    {
                        localRoot = XmlSerializerHelper.DeSerializeObject<LocalSettingRoot>(localPath);
                    }

                    if (localRoot != null)
                    {
                        // The first entry whose AKey equals key wins, and later duplicates are
                        // ignored.
                        SettingsModel sm = localRoot.SubLocalSetting.FirstOrDefault(s => s.AKey == key);
                        if (sm == null)
                        {
                            // The default is persisted so the next read finds it, and the default
                            // is still what gets returned.
                            SetXmlValue(type, key, value);
                        }

                        // For example, if TimeOut is stored as "30000", "30000" is returned. If
                        // TimeOut is absent, the default "60000" is written and returned.
                        return (sm != null) ? sm.AValue : value;
                    }
                    else
                    {
                        SetXmlValue(type, key, value);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            // Reached for a non-zero type, a null deserialized root, or any exception while
            // reading or parsing, and in each case the default comes back.
            return value;
        }

        /// <summary>
        /// 设置XMl中的值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetXmlValue(int type, string key, string value)
        {
            // As in GetXmlValue, only type 0 does anything.
            if (type == 0)
            {
                try
                {
                    String localPath = AppDomain.CurrentDomain.BaseDirectory + XMLPath;

                    LocalSettingRoot localRoot = new LocalSettingRoot();
                    if (File.Exists(localPath))
                    {
                        localRoot = XmlSerializerHelper.DeSerializeObject<LocalSettingRoot>(localPath);
                    }
                    if (localRoot != null)
                    {
                        // Updates the first entry matching key in place, or appends a new entry
                        // when none exists.
                        SettingsModel sm = localRoot.SubLocalSetting.FirstOrDefault(s => s.AKey == key);
                        if (sm != null)
                        {
                            sm.AValue = value;
                        }
                        else
                        {
                            localRoot.SubLocalSetting.Add(new SettingsModel { AKey = key, AValue = value });
                        }
                    }

                    // The full setting list is written back, so each call is a read-modify-write
                    // of the whole file. Errors land in the empty catch and the call returns
                    // silently.
                    XmlSerializerHelper.SerializeObject<LocalSettingRoot>(localRoot, localPath);
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// 绑定快捷键
        /// </summary>
        /// <param name="element">组件</param>
        /// <param name="hotKey">快捷键</param>
        /// <param name="action">快捷键事件</param>
        public static void BindingHotKey(UIElement element, string hotKey, Action action)
        {
            //绑定快捷键
            KeyGestureConverter KeyConverter = new KeyGestureConverter();
            try
            {
                // Parses text such as "Ctrl+S" into a gesture. An unparseable string throws, and
                // the error is logged instead of a binding being added.
                object convertKey = KeyConverter.ConvertFromString(hotKey);
                KeyBinding keyBinding = new KeyBinding();
                keyBinding.Command = new DelegateCommand(action);
                keyBinding.Gesture = convertKey as KeyGesture;
                // Bindings accumulate. Calling again with the same gesture adds another binding
                // rather than replacing the old one.
                element.InputBindings.Add(keyBinding);
            }
            catch (Exception err)
            {
                Logger.Error("快捷键", err);
            }
        }

        public static int EpcModelPageSize
        {
            get
            {
                // TryParse overwrites this fallback. On a parse failure count becomes 0, not 20.
                int count = 20;
                // The string "20" is the default and is also what gets written to the file when
                // the key is missing.
                int.TryParse(GetXmlValue(0, "EpcModelPageSize", CommonBase.DEFAULT_VIN_COUNT), out count);
                return count;
            }
            set
            {
                SetXmlValue(0, "EpcModelPageSize", value.ToString());
            }
        }

        /// <summary>
        /// 在Local文件中配置超时时间的大小
        /// </summary>
        /// 做法:默认60秒
        /// xml不存在时会自动按默认时间创建xml信息
        public static int TimeOut
        {
            get
            {
                // 60 * 1000 = 60000, so the stored value is in milliseconds. As with
                // EpcModelPageSize, an unparseable stored value yields 0.
                int count = 60 * 1000;
                int.TryParse(GetXmlValue(0, "TimeOut", count.ToString()), out count);
                return count;
            }
            set
            {
                SetXmlValue(0, "TimeOut", value.ToString());
            }
        }

        #region 生成二维码
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="ALink">链接</param>
        /// <returns></returns>
        public static ImageSource CreateDimensionalCode(string ALink)
        {
            QRCodeEncoder encoder = new QRCodeEncoder();

            encoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;//编码模式

            encoder.QRCodeVersion = 0;//版本设置，0即自动生成

            encoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;//校验码等级，越高的话说明被遮挡后越能识别

            encoder.QRCodeScale = 8;//放大倍数，影响二维码图片的宽高

            // Any encoder exception is logged and the method returns null, so callers must handle
            // a null image.
            try
            {
                Bitmap mybm = encoder.Encode(ALink);//生成二维码
                if (mybm != null)
                    return CommonTool.BitmapToImageSource(mybm);
            }
            catch (Exception ex)
            {
                Logger.Error("生成二维码出错", ex);
            }
            return null;
        }
        #endregion

        #region http下载文件
        /// <summary>
        /// http下载文件
        /// </summary>
        /// <param name="url">下载文件地址</param>
        /// <param name="path">文件存放地址，包含文件名</param>
        /// <returns>返回下载结果</returns>
        public static string HttpDownloadFile(string url, string path)
        {
            try
            {
                // 设置参数
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                // The request uses HTTP/1.0 and a browser-style user-agent string.
                request.Headers["Accept-Language"] = "zh-CN";
                request.KeepAlive = true;
                request.ProtocolVersion = HttpVersion.Version10;
                request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";

                //发送请求并获取相应回应数据
                Stream responseStream = (request.GetResponse() as HttpWebResponse).GetResponseStream();
                // Missing parent folders are created first so FileMode.Create can open the file.
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                //创建本地文件写入流
                Stream stream = new FileStream(path, FileMode.Create);

                // Copies in 1024-byte chunks until Read returns 0, which marks the end of the
                // response stream.
                byte[] bArr = new byte[1024];
                int size = responseStream.Read(bArr, 0, bArr.Length);
                while (size > 0)
                {
                    stream.Write(bArr, 0, size);
                    size = responseStream.Read(bArr, 0, bArr.Length);
                }
                stream.Close();
                responseStream.Close();

                // Returns the same path on success and null on any failure, so the return value
                // doubles as a success flag.
                return path;
            }
            catch (Exception ex)
            {
                Logger.Error("HttpDownloadFile", ex);
                return null;
            }
        }
        #endregion

        #region cef下载
        /// <summary>
        /// 是否正在下载CEF
        /// </summary>
        public static bool IsDownloadingCef { get; set; }
        /// <summary>
        /// 下载进度
        /// </summary>
        public static double DownloadValue { get; set; }

        /// <summary>
        /// Set true only after the package's MD5 matches and extraction succeeds.
        /// CheckCefNeedDownload then tells the user to restart.
        /// </summary>
        public static bool IsDownloadSuccess { get; set; }
        /// <summary>
        /// 开始后台下载
        /// </summary>
        public static void DownloadTaskStart()
        {
            // On XP without the CEF override the feature is unavailable, so nothing is downloaded.
            if (CommonGlobal.Instance.IsXpSys && !CommonGlobal.Instance.IsXpUseCEF)
            {
                return;
            }

            // Downloads only when CEF is flagged missing and CefSharp.dll is not already in the
            // base directory. If the DLL is present, CheckCefNeedDownload offers the runtime
            // install instead.
            if (CommonGlobal.Instance.IsNotExistsCef && !File.Exists(vcPath))
            {
                DownloadTask();
            }
        }

        /// <summary>
        /// 开始下载
        /// </summary>
        public static void DownloadTask()
        {
            // Starts a thread-pool task and returns immediately. Progress and state are published
            // only through the static properties, which are written without locks.
            Task.Factory.StartNew(() =>
            {
                //改编进度
                DownloadValue = 0;

                //正在下载中
                IsDownloadingCef = true;

                // The returned descriptor is read through dynamic and is expected to carry MD5 and
                // Url members.
                var obj = BaseWcfDataLoader.Instance.GetCefFile();

                if (obj != null)
                {
                    dynamic dObj = obj;
                    string Md5Str = dObj.MD5;
                    string url = dObj.Url;

                    if (!string.IsNullOrWhiteSpace(url) && !string.IsNullOrWhiteSpace(Md5Str))
                    {
                        // Any earlier archive is deleted first. A failed delete is only logged,
                        // and the download still goes ahead.
                        if (File.Exists(cefFileName))
                        {
                            try
                            {
                                File.Delete(cefFileName);
                            }
                            catch (Exception ex)
                            {
                                Logger.Error("删除CEF文件失败", ex);
                            }
                        }
                        // DownloadProcess receives progress callbacks and stores them in
                        // DownloadValue for the waiting prompt.
                        if (FileUtils.HttpDownload(url, cefFileName, DownloadProcess))
                        {
                            // The file hash is compared to the server string by exact string
                            // equality.
                            if (FileUtils.GetMD5HashFromFile(cefFileName) == Md5Str)
                            {
                                // RestartSys only extracts the archive and deletes it; it does not
                                // restart anything.
                                if (RestartSys())
                                {
                                    IsDownloadSuccess = true;
                                }
                                IsDownloadingCef = false;

                                return;
                            }
                            else
                            {
                                // On an MD5 mismatch, control falls through to the final flag
                                // reset after this block instead of returning here.
                                TopMessage.Error("下载文件失败(MD5不正确)");
                                Logger.Error("下载文件失败(MD5不正确)", null);
                            }
                        }
                        else
                        {
                            TopMessage.Error("下载文件失败");
                            Logger.Error("下载文件失败", null);
                            IsDownloadingCef = false;

                            return;
                        }
                    }
                    else
                    {
                        Logger.Error("URL:" + url + ",MD5:" + Md5Str, null);
                        TopMessage.Error("下载失败,未获取到文件");
                        IsDownloadingCef = false;

                        return;
                    }
                }
                else
                {
                    TopMessage.Warn("未获取到文件信息");
                    IsDownloadingCef = false;

                    return;
                }

                //下载完成
                IsDownloadingCef = false;
            });
        }

        /// <summary>
        /// Returns true when it has shown a message that should stop the caller from opening the
        /// feature. Returns false when CEF is present or the user declines the download.
        /// </summary>
        public static bool CheckCefNeedDownload()
        {
            if (CommonGlobal.Instance.IsXpSys && !CommonGlobal.Instance.IsXpUseCEF)
            {
                MessageBox.Show("您的当前操作系统无法使用询报价功能，请升级至windows 7 及已上版本", "提示");
                return true;
            }

            //允许重启
            if (IsDownloadSuccess)
            {
                // This check comes before the missing-CEF check, so after a successful download
                // the user is only told to restart.
                MessageBox.Show("下载成功,重新启动程序后可以使用询报价功能", "提示");
                return true;
            }

            if (CommonGlobal.Instance.IsNotExistsCef)
            {
                if (IsDownloadingCef)
                {
                    // Rounds to two decimals before the % sign, so 37.456 is shown as 37.46.
                    MessageBox.Show(string.Format("询报价程序正在下载中,请耐心等待!({0}%)", Math.Round(DownloadValue, 2)));

                    return true;
                }

                //vc安装
                if (File.Exists(vcPath))
                {
                    // This branch runs when CefSharp.dll exists while CEF is still flagged
                    // missing. It installs the bundled runtime silently and restarts on success.
                    MessageBox.Show("检测到您的机器未安装对应运行组件,系统将为您自动安装.\r\n安装过程大概半分钟,安装期间请勿操作!", "提示");
                    if (AutoInstallVc2013x86())
                    {
                        //重启
                        RestartSoftSys();
                    }
                }

                //未下载
                if (MessageBox.Show("询报价相关程序不存在,是否启动开始下载?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Starts the background download. The true return keeps the caller from
                    // proceeding while the download runs.
                    DownloadTask();

                    //询报价程序正在提示
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// cef重启软件
        /// </summary>
        public static void RestartSoftSys()
        {
            //注销登陆
            BaseWcfDataLoader.Instance.LoginOut();

            // CloseCef is called only when CEF is loaded.
            if (!CommonGlobal.Instance.IsNotExistsCef)
            {
                BrowserUtils.Instance.CloseCef();
            }
            Process process = new Process();

            // Relaunches the same executable with ReStarString as its argument. The new process
            // starts before the current one shuts down.
            process.StartInfo.FileName = System.Windows.Forms.Application.ExecutablePath;

            process.StartInfo.UseShellExecute = false;

            process.StartInfo.Arguments = ReStarString;

            process.Start();

            Application.Current.Shutdown();
        }

        /// <summary>
        /// BaseDirectory already ends with a separator, so the extra backslash produces a doubled
        /// separator, which Windows path APIs accept.
        /// </summary>
        private static string cefFileName = AppDomain.CurrentDomain.BaseDirectory + "\\ceffile.7z";

        /// <summary>
        /// This class treats the presence of CefSharp.dll in the base directory as the sign that
        /// CEF files are on disk.
        /// </summary>
        static string vcPath = AppDomain.CurrentDomain.BaseDirectory + "\\CefSharp.dll";


        /// <summary>
        /// 是否已存在!
        /// </summary>
        /// <returns></returns>
        private static bool IsExistsVcFile()
        {
            // Looks for the bundled vcredist_x86.exe in the base directory. When it is absent,
            // this logs, shows a warning and returns false.
            string Error = string.Empty;
            //文件所在源路径和要存放路径
            String msiPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vcredist_x86.exe");
            if (!File.Exists(msiPath))
            {
                Error = "未找到文件" + msiPath;
                Logger.Error(Error, null);
                TopMessage.Warn(Error);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 安装
        /// </summary>
        public static bool InstallVc2013x86()
        {
            if (!IsExistsVcFile())
                return false;

            //文件所在源路径和要存放路径
            String msiPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vcredist_x86.exe");


            // An administrator runs the installer directly. Otherwise the runas verb asks Windows
            // for elevation, and in both cases the call blocks until the installer exits.
            if (new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
            {
                Process.Start(msiPath).WaitForExit();
            }
            else
            {
                Process.Start(new ProcessStartInfo { FileName = msiPath, Verb = "runas" }).WaitForExit();
            }
            // Returns true once the installer process ends, whatever its exit code.
            return true;
        }

        /// <summary>
        /// 自动安装 并返回成功失败信息
        /// </summary>
        /// <returns></returns>
        private static bool AutoInstallVc2013x86()
        {
            try
            {
                if (!IsExistsVcFile())
                    return false;

                // The task runs cmd with start /wait and the quiet, no-restart switches. .Result
                // blocks the calling thread until it finishes.
                return Task<bool>.Factory.StartNew(() =>
                {
                    // The bare installer name is resolved by cmd against the process's current
                    // directory, not against BaseDirectory.
                    var cmdStr = "start /wait vcredist_x86.exe /q /norestart";
                    Process process = new Process
                    {
                        StartInfo =
                        {
                            FileName = "cmd.exe",
                            CreateNoWindow = true,
                            UseShellExecute = false,
                            RedirectStandardInput = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            Arguments = "/c " + cmdStr
                        }
                    };
                    process.Start();
                    // Output is drained before WaitForExit so a full redirected pipe cannot stall
                    // the child process.
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    process.Close();
                    // Returns true regardless of the installer's exit code.
                    return true;
                }).Result;
            }
            catch (Exception ex)
            {
                Logger.Error("AutoInstallVc2013x86", ex);
                // Any exception falls back to the interactive installer, which may show its own UI
                // and an elevation prompt.
                return InstallVc2013x86();
            }
        }

        private static void DownloadProcess(double process)
        {
            DownloadValue = process;
        }

        /// <summary>
        /// 解压下载的文件
        /// </summary>
        /// <returns></returns>
        private static bool RestartSys()
        {
            try
            {
                // Extracts the downloaded archive into the base directory. A failure is reported
                // and returns false, so IsDownloadSuccess stays false.
                SevenZipExtractor Extractor = new SevenZipExtractor(cefFileName);

                Extractor.ExtractAll(AppDomain.CurrentDomain.BaseDirectory, true, true);
            }
            catch (Exception ex)
            {
                Logger.Error("RestartSys", ex);
                MessageBox.Show("文件解压失败", "提示");
                return false;
            }

            //解压成功删除压缩包
            try
            {
                // The archive is deleted only after a successful extraction. A failed delete is
                // just logged, and success is still reported.
                File.Delete(cefFileName);
            }
            catch (Exception ex)
            {
                Logger.Error("删除下载的文件", ex);
            }

            TopMessage.Info("下载成功,重新启动程序后可以使用询报价功能");
            return true;
        }

        #endregion
    }
}
