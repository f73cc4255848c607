/*
 * Writes timestamped log lines to Log\Update.log under the application base folder from a
 * background task. The static methods format a line, enqueue it under a lock and signal an
 * AutoResetEvent; the worker drains the queue into one block per pass. A single static instance is
 * created on first use, and its constructor starts the worker. Release stops the loop and writes
 * whatever is still queued on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Threading;

namespace EpcUpdater
{
    /// <summary>
    /// 日志输出类
    /// </summary>
    public   class LogWriter:IDisposable
    {
        /// <summary>
        /// Created when the type is first used; its constructor starts the writer task, which keeps
        /// running until Stop clears IsRunning.
        /// </summary>
        static LogWriter Instance = new LogWriter();
        static string Tag = "Update";
        private object lockobj = new object();
        /// <summary>
        /// 输出日志队列
        /// </summary>
        private Queue<string> messageQueue = new Queue<string>();
        /// <summary>
        /// 线程等待阻塞对象
        /// </summary>
        private AutoResetEvent waitevent = new AutoResetEvent(false);
        private bool IsRunning = false;

        public LogWriter()
        {
            Run();
        }

        /// <summary>
        /// 输出Info日志
        /// </summary>
        /// <param name="message"></param>
        public static void Info(string message)
        {
            // The yyyy-MM-dd HH:mm:ss.fff timestamp is 23 characters, so PadRight(24, '0') appends
            // one 0 to each.
            Instance.WriteMessage(string.Format("[{0}] [{1}] [Info]  {2}", Tag, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff").PadRight(24, '0'), message));
        }

        /// <summary>
        /// 输出Warn日志
        /// </summary>
        /// <param name="message"></param>
        public static void Warn(string message)
        {
            Instance.WriteMessage(string.Format("[{0}] [{1}] [Warn]  {2}", Tag, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff").PadRight(24, '0'), message));
        }

        /// <summary>
        /// 输出Error日志
        /// </summary>
        /// <param name="message"></param>
        public static void Error(string message)
        {
            Instance.WriteMessage(string.Format("[{0}] [{1}] [Error]  {2}", Tag, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff").PadRight(24, '0'), message));
        }

        private void WriteMessage(string message)
        {
            // Enqueue and Set share the lock with the worker's drain, so no message is added while
            // a pass is emptying the queue.
            lock (lockobj)
            {
                messageQueue.Enqueue(message);
                waitevent.Set();//向线程发送信号，表示有数据
            }
        }
        /// <summary>
        /// 停止线程对外输出日志
        /// </summary>
        public void Stop()
        {
            // Clearing the flag first stops the worker from starting another pass once it next
            // checks it; the remaining queue is then written here.
            IsRunning = false;
            lock (lockobj)
            {
                var msg = string.Empty;
                while (messageQueue.Any())
                {
                    msg += messageQueue.Dequeue() + "\r\n";
                }

                if (!string.IsNullOrEmpty(msg))
                {
                    WriteToFile(msg);
                }
            }
        }

        private void Run() 
        {
            IsRunning = true;
            Task.Factory.StartNew(() => 
            {
                while (IsRunning)
                {
                    var msg = string.Empty;
                    lock (lockobj)
                    {
                        // Everything queued so far is joined into one block with CRLF after each
                        // line, so a burst of messages costs one file write.
                        while (messageQueue.Any())
                        {
                            msg += messageQueue.Dequeue() + "\r\n";
                        }
                    }

                    if (string.IsNullOrEmpty(msg))
                    {
                        // Waits for the next Set or at most 1 s, so a cleared IsRunning is noticed
                        // within about a second even when nothing is logged.
                        waitevent.WaitOne(1000);//无信号就等待。
                    }
                    else
                    {
                        try
                        {
                            WriteToFile(msg);
                        }
                        catch (Exception)
                        {
                            // A failed write drops this block only; the writer keeps running.
                        }
                    }
                }
            });
        }

        private void WriteToFile(string message)
        {
            var logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }

            var logFile = Path.Combine(logPath, "Update.log");
            if (File.Exists(logFile))
            {
                long FileSize = 0;
                FileStream fs = File.OpenRead(logFile);//FileStrem file size include border problem
                try
                {
                    if (fs != null)
                    {
                        // Integer division gives whole MiB: a 4.9 MiB file gives 4 and is kept,
                        // while a 5 MiB file gives 5 and is rotated.
                        FileSize = fs.Length / 1024 / 1024;
                        fs.Close();
                        fs = null;
                    }
                    if (FileSize > 4)
                    {
                        // Renaming to Update plus a millisecond timestamp frees the name, so the
                        // append below starts a new Update.log.
                        File.Move(logFile, Path.Combine(logPath,"Update"+DateTime.Now.ToString("yyyyMMddHHmmssfff")+".log"));
                    }
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }

            File.AppendAllText(logFile, message);
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public static void Release() 
        {
            // Release flushes what is queued now; messages logged after it stay in the queue,
            // since the worker loop has ended.
            if (Instance != null)
            {
                Instance.Dispose();
            }
        }
        
    }
}
