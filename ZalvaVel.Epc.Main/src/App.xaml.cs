/*
 * Starts the WPF client. It deletes files named in a cleanup list next to the executable, then
 * allows only one running instance through a named mutex, unless the process was launched with the
 * "restar" argument. It then publishes font-size resources, hooks global exception logging and
 * runs the Prism bootstrapper. The cleanup and the instance check run before any UI is built, so a
 * refused second launch shuts down without creating a shell. A failure while bootstrapping is
 * logged and the process is killed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Infrastructure.Log4Net;
using Microsoft.Practices.Prism.Logging;
using IoPath = System.IO.Path;

namespace ZalvaVel.Epc.Main
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private Log4NetLogger _Logger = new Log4NetLogger();

        /// <summary>
        /// Held in a field for the life of the application; a later launch detects a running
        /// instance by this named mutex.
        /// </summary>
        private System.Threading.Mutex mutex;
        /// <summary>
        /// Reads clearfiles.txt from the base directory, one relative path per line. Lines that are
        /// blank, or that begin with '#' after trimming, are skipped; every other line is joined to
        /// the base directory and the file is deleted if it exists. For example, the line "
        /// old\a.dll " deletes &lt;base&gt;\old\a.dll. A failure on one entry is logged and the
        /// loop moves on to the next entry.
        /// </summary>
        private void ClearOldFiles()
        {
            try
            {
                var curPath = AppDomain.CurrentDomain.BaseDirectory;
                var filePath = @"clearfiles.txt";
                if (!File.Exists(IoPath.Combine(curPath, filePath)))
                {
                    return;
                }

                var clearFile = File.ReadAllLines(IoPath.Combine(curPath, filePath));
                if (clearFile!=null&&clearFile.Any())
                {
                    foreach (
                        var oldFile in clearFile)
                    {
                        try
                        {
                            // IsNullOrWhiteSpace alone already covers the null and empty cases.
                            if (string.IsNullOrEmpty(oldFile)||string.IsNullOrWhiteSpace(oldFile))
                            {
                                continue;
                            }

                            var temFile = oldFile.Trim();
                            if (temFile.StartsWith("#"))
                            {
                                continue;
                            }
                            var filePathtem = IoPath.Combine(curPath, temFile);
                            if (File.Exists(filePathtem))
                            {
                                File.Delete(filePathtem);
                            }
                        }
                        catch (Exception es)
                        {
                            _Logger.Log("ClearOldFiles:" + es.Message, Category.Exception, Priority.High);
                        }

                    }
                    // The list is removed after processing so its entries are not handled again on
                    // the next start. An empty list file skips this branch and stays on disk.
                    File.Delete(IoPath.Combine(curPath, filePath));
                }
            }
            catch(Exception se)
            {
                // Covers reading or deleting the list itself; the error is logged and startup
                // continues.
                _Logger.Log("ClearOldFiles1:" + se.Message, Category.Exception, Priority.High);
            }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // log4net reads its settings from the program's config file.
            log4net.Config.XmlConfigurator.Configure();
            // Runs after log4net is configured so that deletion errors reach the log.
            ClearOldFiles();

            bool restarApp = false;
            // With "restar" the single-instance check is skipped entirely, and bootstrapping goes
            // ahead even if another process holds the mutex.
            if (e.Args.Contains("restar"))
            {
                restarApp = true;
            }

            bool createdNew = false;
            if (!restarApp)
            {           //false:程序已经存在

                // initiallyOwned is true. createdNew comes back false when another process already
                // created a mutex with this name.
                mutex = new System.Threading.Mutex(true, "ZalvaVelEpcMutex", out createdNew);
                if (!createdNew)
                {
                    if (MessageBox.Show("客户端已存在,是否重新打开新的客户端?", "提示", MessageBoxButton.YesNo,
                                        MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        var processName = "ZalvaVel.Epc.Main";
                        // Ends the other instances, then treats this launch as the first so the
                        // bootstrap block below runs.
                        KillProcess(processName);
                        createdNew = true;
                    }
                    else
                    {
                        // createdNew stays false here, so the bootstrap block below is skipped.
                        Shutdown();
                    }
                }
            }

            if (createdNew || restarApp)
            {
                try
                {
                    //字体设置
                    LoadFontSize();
                    _Logger = new Log4NetLogger();
                    // Both handlers are attached before the bootstrapper runs, so errors during
                    // module loading and shell creation are logged too.
                    AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                    Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
                    base.OnStartup(e);
                    var bootstrapper = new BootStrapper();
                    bootstrapper.Run();

                }
                catch (Exception ex)
                {

                    _Logger.Log(ex.Message, Category.Exception, Priority.High);
                    // After a startup failure is logged, the process is ended at once rather than
                    // left running without a shell.
                    System.Diagnostics.Process.GetCurrentProcess().Kill(); //强制关闭进程

                }
            }
        }

        #region 异常处理

        private void Current_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                _Logger.Log(e.Exception.ToString(), Category.Exception, Priority.High);
                // Marking the exception handled keeps the application running after an error on
                // the UI thread.
                e.Handled = true;
            }
            catch (Exception)
            {
            }

        }
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // This event cannot stop the process from terminating; the handler only records
                // the exception.
                _Logger.Log(e.ExceptionObject.ToString(), Category.Exception, Priority.High);
            }
            catch (Exception)
            {
            }

        }
        #endregion

        /// <summary>
        /// 加载字体大小方法
        /// </summary>
        private void LoadFontSize()
        {            
            //全局字体控制
            Application.Current.Resources["GlobalFontSize"] = Convert.ToDouble(Configuration.GlobalFontSize);
            //全局掌上一代菜单项1字体控制
            Application.Current.Resources["GlobalMenu1FontSize"] = Convert.ToDouble(Configuration.GlobalMenu1FontSize);
            //全局掌上一代菜单项2字体控制
            Application.Current.Resources["GlobalMenu2FontSize"] = Convert.ToDouble(Configuration.GlobalMenu2FontSize);
            //全局表头字体控制
            Application.Current.Resources["GlobalTableHeadFontSize"] = Convert.ToDouble(Configuration.GlobalTableHeadFontSize);
            //全局表单字体控制
            Application.Current.Resources["GlobalSheetFontSize"] = Convert.ToDouble(Configuration.GlobalSheetFontSize);
            //全局掌上一代面板按钮字体控制
            Application.Current.Resources["GlobalProBtnFontSize"] = Convert.ToDouble(Configuration.GlobalProBtnFontSize);
            //全局掌上一代输入框字体控制
            Application.Current.Resources["GlobalTextFontSize"] = Convert.ToDouble(Configuration.GlobalTextFontSize);
            //全局Tab页字体控制
            Application.Current.Resources["GlobalTabFontSize"] = Convert.ToDouble(Configuration.GlobalTabFontSize);
            //全局按钮字体控制
            Application.Current.Resources["GlobalBtnFontSize"] = Convert.ToDouble(Configuration.GlobalBtnFontSize);
            //全局Vin字体
            Application.Current.Resources["GlobalVinFontSize"] = Convert.ToDouble(Configuration.GlobalVinFontSize);
        }

        /// <summary>
        /// Starts a new instance through the Windows Forms restart helper, then shuts this WPF
        /// application down.
        /// </summary>
        public void AppReStart()
        {
            System.Windows.Forms.Application.Restart();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Matches processes by name and kills every one whose Id differs from the current process.
        /// Any error is logged through the common logger and swallowed, so startup continues even
        /// if a kill fails.
        /// </summary>
        private void KillProcess(string processName)
        {
            try
            {
                var runningProcess = System.Diagnostics.Process.GetProcessesByName(processName);
                if (runningProcess != null && runningProcess.Length > 0)
                {
                    foreach (var process in runningProcess)
                    {
                        if (process.Id != System.Diagnostics.Process.GetCurrentProcess().Id)
                        {
                            process.Kill();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("KillProcess", ex);
            }
        }
    }
}
