/*
 * Declares the three severity levels and the logging contract shared by the file, native and
 * do-nothing loggers; each call records the caller's member name automatically.
 */
using System;
using System.Runtime.CompilerServices;

namespace Daltetec.Lohn.Crosscutting.Logging.DALTETECLogger
{
    /// <summary>
    /// Native forwarding casts these to int, so order matters: Error=0, Warning=1, Debug=2.
    /// </summary>
    public enum LogLevel
    {
        Error,
        Warning,
        Debug
    }

    /// <summary>
    /// Simple interface to use throughout the program.
    /// </summary>
    public interface ILogger
    {
        void Debug(string message, [CallerMemberName] string methodName = "");
        void Warning(string message, [CallerMemberName] string methodName = "");
        void Error(Exception exception, [CallerMemberName] string methodName = "");
        void Error(string message, [CallerMemberName] string methodName = "");
        System.Func<bool> ActivityCheckMethod { set; }
    }
}
