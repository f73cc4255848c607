/*
 * A static front over one log4net logger. Each public method passes a message and severity to
 * WriteLog. WriteLog stores the calling method's name in a global context property, then calls the
 * matching log4net level.
 */
namespace ZalvaVel.Common.Log
{
    using log4net;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Diagnostics;

    public static class Logger
    {
        private static readonly ILog log;

        static Logger()
        {
            log = LogManager.GetLogger(typeof(Logger).Name);
        }

        public static void Error(string data, Exception ex)
        {
            WriteLog(data, LogType.ERROR, ex);
        }

        public static void Error(string data)
        {
            WriteLog(data, LogType.ERROR, null);
        }

        public static void Info(string data)
        {
            WriteLog(data, LogType.INFO, null);
        }

        public static void Fault(string data)
        {
            WriteLog(data, LogType.FAULT, null);
        }

        public static void Warn(string data)
        {
            WriteLog(data, LogType.WARN, null);
        }

        private static void WriteLog(string data, LogType logType, Exception exception)
        {
            StackTrace stackTrace = new StackTrace();

            try
            {
                // Frame 0 is WriteLog and frame 1 is the public wrapper, so frame 2 is the caller.
                // The property is global, so concurrent calls can overwrite each other's name.
                log4net.GlobalContext.Properties["LogName"] = stackTrace.GetFrame(2).GetMethod().Name;
            }
            catch (Exception)
            {
                // If the stack has no frame 2, GetFrame returns null and the chained call throws,
                // so the name falls back to "NULL".
                log4net.GlobalContext.Properties["LogName"] = "NULL";
            }

            switch (logType)
            {
                case LogType.ERROR:
                    // Only the ERROR path passes the exception on.
                    log.Error(data, exception);
                    break;
                case LogType.FAULT:
                    log.Fatal(data);
                    break;
                case LogType.INFO:
                    log.Info(data);
                    break;
                // WARN arrives here, as does any other enum value.
                default:
                    log.Warn(data);
                    break;
            }
        }
    }
}
