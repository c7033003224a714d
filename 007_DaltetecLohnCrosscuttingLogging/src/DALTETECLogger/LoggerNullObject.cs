using System;
using System.Runtime.CompilerServices;

namespace Daltetec.Lohn.Crosscutting.Logging.DALTETECLogger
{
    /// <summary>
    /// Null Object for the ILogger interface: https://sourcemaking.com/design_patterns/null_object
    /// Used whenever it's not possible to create a functioning ILogger instance.
    /// Instead of a null reference which would fail at runtime an instance of this class will be used
    /// which won't do anything.
    /// </summary>
    public sealed class LoggerNullObject : ILogger, IDisposable
    {
        /// <summary>
        /// The setter discards the value, so callers can configure any ILogger the same way without
        /// checking its type.
        /// </summary>
        public Func<bool> ActivityCheckMethod
        {
            set { }
        }
        public void Debug(string message, [CallerMemberName] string methodName = "")
        {

        }

        /// <summary>
        /// Nothing to release. It can be called any number of times.
        /// </summary>
        public void Dispose()
        {

        }

        public void Error(string message, [CallerMemberName] string methodName = "")
        {

        }

        public void Error(Exception exception, [CallerMemberName] string methodName = "")
        {

        }

        public void Warning(string message, [CallerMemberName] string methodName = "")
        {

        }
    }
}
