/*
 * Helpers for remote assistance. One starts a remote-help program from the application folder, or
 * brings an already running copy forward. The other fetches the phone-side help address on a
 * worker task and caches it on Global and on the view configuration; PhoneHelp only triggers that
 * fetch.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace ZalvaVel.Epc.Main.Utils
{
    public class InnerRemoteHelp
    {
        /// <summary>
        /// Win32 call that activates another process's window; used here to bring a running help
        /// program to the front.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
        /// <summary>
        /// 申请远程协助
        /// </summary>
        public static void RequestRemoteHelp()
        {


            try
            {
                string strExePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SunloginClientSOS.exe");
                if (File.Exists(strExePath))
                {

                    // Stays true unless some running instance has a main window handle; instances
                    // with no window do not stop a new start.
                    bool Flg = true;
                    Process[] existingProc = Process.GetProcessesByName("SunloginClientSOS");
                    if (existingProc.Count() > 0)
                    {

                        foreach (Process proc in existingProc)
                        {
                            IntPtr winHand = proc.MainWindowHandle;
                            if (winHand != IntPtr.Zero)
                            {
                                SwitchToThisWindow(winHand, true);
                                Flg = false;
                            }
                        }


                    }
                    if (Flg)
                    {
                        Process.Start(strExePath);
                    }
                }
                else
                {
                    Logger.Error("RequestRemoteHelp: TeamViewer4 do not find", null);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("RequestRemoteHelp", ex);

            }

        }

        /// <summary>
        /// QQ 远程协助
        /// </summary>
        public static void QQHelp(System.Windows.Controls.WebBrowser web)
        {
        }


        /// <summary>
        /// 获取远程协助手机端安装地址
        /// </summary>
        public static void GetPhoneHelpNum()
        {
            try
            {
                // A cached non-blank address skips the lookup, so the service is queried again
                // only while the value is still blank.
                if (!string.IsNullOrWhiteSpace(Global.Instance.PhoneHelpNum))
                {
                    return;
                }

                // The lookup runs on a worker task, so PhoneHelpNum may still be empty when this
                // method returns.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        var path = BaseWcfDataLoader.Instance.GetAddFromLicense("S0011", ZalvaVelBase.GetAppCurrentVersion());
                        if (path != null)
                        {
                            // A non-null result is stored even if blank, but only a non-blank one
                            // overwrites the configured PhoneHelperUri; a null result or an
                            // exception falls back to that configured value.
                            Global.Instance.PhoneHelpNum = path;
                            if (!string.IsNullOrWhiteSpace(path))
                            {
                                ZalvaVel.Common.Views.Configuration.Configuration.PhoneHelperUri = path;
                            }
                        }
                        else
                        {
                            Global.Instance.PhoneHelpNum = ZalvaVel.Common.Views.Configuration.Configuration.PhoneHelperUri;

                        }
                    }
                    catch (Exception ex)
                    {
                        Global.Instance.PhoneHelpNum = ZalvaVel.Common.Views.Configuration.Configuration.PhoneHelperUri;
                        Logger.Error("GetPhoneHelpNum", ex);
                    }
                });
            }
            catch (Exception)
            {
            }





        }

        /// <summary>
        /// 手机远程协助
        /// </summary>
        public static void PhoneHelp()
        {

            GetPhoneHelpNum();
        }
    }
}
