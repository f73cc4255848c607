/*
 * Severity levels that Logger maps to log4net calls; anything else logs as a warning.
 */
namespace ZalvaVel.Common.Log
{
    // Log types
    internal enum LogType
    {
        INFO,
        WARN,
        ERROR,
        FAULT
    }
}
