/*
 * Parses the startup arguments into an Updater rooted at the program folder, then opens the update
 * window with it. Bad arguments are logged and shown to the user, and the app shuts down. The log
 * writer is released on exit.
 */
using System;
using System.Windows;

namespace EpcUpdater
{
    /// <summary>
    /// 升级程序: started by the main program as "EpcUpdater.exe version=… oldversion=… appname=… url=…".
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // Null when appname or url is missing or empty; the package then goes to
            // Update\{appname}_{version}.zip under BaseDirectory.
            Updater updater = Updater.Parse(e.Args, AppDomain.CurrentDomain.BaseDirectory);
            if (updater == null)
            {
                LogWriter.Error("升级参数错误:" + string.Join(" ", e.Args));
                MessageBox.Show("升级参数错误", "升级");
                Shutdown();
                // Shutdown does not leave this method, so without this return the window would
                // open with a null updater.
                return;
            }
            new UpdateWindow(new UpdateViewModel(updater)).Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            LogWriter.Release();
            base.OnExit(e);
        }
    }
}
