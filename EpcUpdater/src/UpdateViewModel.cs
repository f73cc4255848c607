/*
 * Runs one update and exposes its state to the window's bindings. Start hands the whole run to a
 * worker task: Download reports into Progress, then Install and Restart follow, and a failure at
 * any step ends the run with a text in Message. When Restart succeeds, this application shuts
 * down. StartCommand's predicate reads isRunning, which Start sets and the task clears when it
 * ends, so the command can start another run.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace EpcUpdater
{
    /// <summary>
    /// 升级窗口: runs the update off the UI thread and shows its progress; the program closes
    /// once the main program is started again.
    /// </summary>
    public class UpdateViewModel : INotifyPropertyChanged
    {
        private readonly Updater updater;
        private int progress;
        private string message;
        private bool isRunning;

        public UpdateViewModel(Updater updater)
        {
            this.updater = updater;
            StartCommand = new UpdateCommand(Start, () => !isRunning);
            CloseCommand = new UpdateCommand(() => Application.Current.Shutdown());
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title
        {
            // Example: AppName "Epc", OldVersion "1.0" and Version "1.1" give "Epc 1.0 -> 1.1";
            // string.Format shows a missing version as an empty slot.
            get { return string.Format("{0} {1} -> {2}", updater.AppName, updater.OldVersion, updater.Version); }
        }

        public int Progress
        {
            get { return progress; }
            set { progress = value; OnPropertyChanged("Progress"); }
        }

        public string Message
        {
            get { return message; }
            set { message = value; OnPropertyChanged("Message"); }
        }

        /// <summary>
        /// 重试
        /// </summary>
        public ICommand StartCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public void Start()
        {
            isRunning = true;
            Message = "正在下载升级包...";
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Download calls this with the percentage every 200 ms and then with 100; each
                    // call raises PropertyChanged on the worker thread.
                    updater.Download(p => Progress = p);
                    Message = "正在安装...";
                    if (!updater.Install())
                    {
                        Message = "解压升级包失败";
                        return;
                    }
                    if (!updater.Restart())
                    {
                        Message = "启动程序失败";
                        return;
                    }
                    // Application.Shutdown must run on the thread that owns the Application, so
                    // the call goes through its dispatcher instead of running on this task.
                    Application.Current.Dispatcher.Invoke(new Action(() => Application.Current.Shutdown()));
                }
                catch (Exception ex)
                {
                    LogWriter.Error("升级失败:" + ex);
                    Message = "升级失败:" + ex.Message;
                }
                finally
                {
                    // Cleared after success, failure and exception alike, so StartCommand's
                    // predicate allows the next run.
                    isRunning = false;
                }
            });
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
