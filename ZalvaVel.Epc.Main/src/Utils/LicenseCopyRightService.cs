using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models;
using ZalvaVel.Infrastructure;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace ZalvaVel.Epc.Main.Utils
{
    public class LicenseCopyRightService
    {
        private static object _lockOjb = new object();
        private static LicenseCopyRightService _Instance = null;
        private LicenseCopyRightService() { }
        /// <summary>
        /// Takes the lock on every call, so concurrent first calls still create only one instance.
        /// </summary>
        public static LicenseCopyRightService GetInstance()
        {
            lock (_lockOjb)
            {
                if (_Instance == null)
                {
                    _Instance = new LicenseCopyRightService();
                }
            }

            return _Instance;
        }

        #region WIN32
        /// <summary>
        /// Passed to ShowWindowAsync, value 1 activates the window and restores it if it is
        /// minimised.
        /// </summary>
        const int SW_SHOWNOMAL = 1;
        /// <summary>
        /// 操作Windows中的应用程序
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        /// <summary>
        /// 发送到windows顶端
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        #endregion


        public bool RunLicenseCopyRight()
        {
            bool viewpdf = false;
            // The work runs on a worker task and this method returns without waiting for it.
            Task.Factory.StartNew(() =>
            {
                MaskVisible mask = new MaskVisible();
                // Invoke is synchronous, so the mask is shown before the download starts. The
                // close call below runs whether or not the download threw, because every exception
                // in between is swallowed.
                Global.Instance.UIDispatcher.Invoke(new System.Action(() =>
                {


                    mask.Publish(MaskCmdType.NORMAL);
                }));
                try
                {

                    // The file is chosen by the current area code and project code; null or empty
                    // data leaves nothing to show.
                    var copyRightData = BaseWcfDataLoader.Instance.GetLicenseCopyRightFile(CommonGlobal.Instance.AreaCode, CommonBase.GlobalProjectCode);
                    if (copyRightData != null && copyRightData.Length > 0)
                    {
                        string filePath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "epc_copyright.pdf");
                        try
                        {
                            // The previous copy is removed first; if deletion fails the error is
                            // ignored, and the write below opens the existing file instead.
                            if (File.Exists(filePath))
                            {
                                File.Delete(filePath);
                            }
                        }
                        catch { }
                        FileStream fs = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                        MemoryStream ms = new MemoryStream(copyRightData);
                        ms.WriteTo(fs);
                        ms.Close();
                        fs.Close();
                        viewpdf = true;
                        ViewCopyRight(filePath);
                    }
                }
                catch
                {
                }
                Global.Instance.UIDispatcher.Invoke(new System.Action(() =>
                {


                    mask.Publish(MaskCmdType.CLOSE);
                }));
            });
            return viewpdf;
        }

        public void StopLicenseCopyRight()
        {
            // Kills only the first process with the viewer's name, if one is running.
            Process p = RuningInstance("MoonPdf");
            if (p != null)
            {
                p.Kill();
            }
        }

        void ViewCopyRight(string file)
        {
            // A viewer that is already running is only brought forward, so the newly written file
            // is not passed to it.
            Process p = RuningInstance("MoonPdf");
            if (p != null)
            {
                HandleRunningInstance(p);
                return;
            }
            // The viewer is started directly rather than through the shell, with the PDF path as
            // its argument and the application folder as working directory.
            Process.Start(new ProcessStartInfo()
            {
                FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MoonPdf.exe"),
                Arguments = file,
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                CreateNoWindow = true
            });
        }

        /// <summary>
        /// 处理运行实例：显示该窗口并把该窗口激活
        /// </summary>
        private static void HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNOMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        /// <summary>
        /// Returns the first process with the given name, or null when none is running.
        /// </summary>
        private static Process RuningInstance(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);

            //如果有当前进程，则按本程序逻辑进行后续操作
            if (processes != null && processes.Count() > 0)
            {
                return processes[0];
            }

            return null;
        }

    }
}
