/*
 * Prism logging adapter exported through MEF as a shared ILoggerFacade, so framework log calls end
 * up in the application's Logger.
 */
using ZalvaVel.Common.Log;
using Microsoft.Practices.Prism.Logging;
using System;
using System.Diagnostics;
using System.ComponentModel.Composition;

namespace ZalvaVel.Infrastructure.Log4Net
{
    /// <summary>
    /// The Shared creation policy means every import receives the same instance.
    /// </summary>
    [Export(typeof(ILoggerFacade))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class Log4NetLogger : ILoggerFacade
    {
        public void Log(string message, Category category, Priority priority)
        {
            // Priority is ignored; Debug messages are written at Info level, Exception at Error,
            // Info at Info and Warn at Warn.
            switch (category)
            {
                case Category.Debug:
                    {
                        Logger.Info(message);
                        break;
                    }
                case Category.Exception:
                    {
                        Logger.Error(message);
                        break;
                    }
                case Category.Info:
                    {
                        Logger.Info(message);
                        break;
                    }
                case Category.Warn:
                    {
                        Logger.Warn(message);
                        break;
                    }
            }
        }
    }
}
