/*
 * Launches an executable from its own folder without a window, after first killing any running
 * copy started from that same path. It also stops a process by matching the full path of its main
 * module. StartApp relies on StopApp for the kill; both return -1 on a bad path and 1 otherwise.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace EpcUpdater
{
    /// <summary>
    /// 应用程序帮助类
    /// </summary>
    public   class   AppHelper
    {
        /// <summary>
        /// 启动程序
        /// </summary>
        /// <param name="appFullName">程序路径</param>
        /// <returns></returns>
      public static int StartApp(string appFullName)
      {
          if (!File.Exists(appFullName))
          {
              return -1;
          }
          //启动前先关闭
          StopApp(appFullName);
          // The working directory is the exe's own folder, so relative paths it opens resolve
          // there; shell execute is off, which CreateNoWindow needs in order to take effect.
          var appprocess = new ProcessStartInfo() { FileName = appFullName, UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(appFullName),CreateNoWindow=true };
          var process = Process.Start(appprocess);
          if (process == null)
          {
              return -1;
          }
          return 1;
      }
      /// <summary>
      /// 关闭程序
      /// </summary>
      /// <param name="appName">程序名称</param>
      public static int StopApp(string appName)
      {
          if (string.IsNullOrEmpty(appName))
          {
              return -1;
          }

          string fPath = appName.ToUpper();
          // The process name is the file name without extension, so C:\App\Foo.exe gives Foo; the
          // full-path test below then narrows the match.
          var processList=Process.GetProcessesByName(Path.GetFileNameWithoutExtension(appName));
          if (processList != null)
          {
              foreach (Process process in processList)
              {
                  try
                  {
                      //通过应用文件绝对路径判断，这样只能关闭相同路径的应用
                      if (process.MainModule != null && !string.IsNullOrEmpty(process.MainModule.FileName) && process.MainModule.FileName != "" && fPath == process.MainModule.FileName.ToUpper())
                      {
                          process.Kill();
                          // Only the first process whose path matches is killed.
                          break;
                      }
                  }
                  catch (Exception ex)
                  {
                      continue;
                  }
              }
          }
          return 1;
      }
    }
}
