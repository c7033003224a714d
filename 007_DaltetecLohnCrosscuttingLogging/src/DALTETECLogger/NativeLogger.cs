/*
 * Forwards log calls to an unmanaged callback, given as a raw function pointer, instead of writing
 * output itself. The public constructor wraps the pointer in a StdCall delegate. Each Debug,
 * Warning or Error call then drops blank input, checks the optional activity predicate and passes
 * the level, the caller name and the text to the callback. Exceptions are flattened into one text
 * before forwarding, and any failure inside the callback is swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Daltetec.Lohn.Crosscutting.Logging.DALTETECLogger

{
    public class NativeLogger : ILogger, IDisposable
    {
        /// <summary>
        /// The signature must match the unmanaged function exactly: StdCall, two integers, and both
        /// strings marshalled as null-terminated UTF-16.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void NativeLogDelegate(
            int level,
            uint hndModul,
            [MarshalAs(UnmanagedType.LPWStr)] string methode,
            [MarshalAs(UnmanagedType.LPWStr)] string text);

        private readonly NativeLogDelegate _nativeLogger;
        private Func<bool> _activityCheckMethod = null;

        /// <summary>
        /// Private, so every instance goes through the two-argument constructor; a zero pointer
        /// throws before any delegate is created.
        /// </summary>
        private NativeLogger(IntPtr nativeLogPointer)
        {
            if (nativeLogPointer == IntPtr.Zero)
            {
                throw new ArgumentNullException("nativeLogPointer");
            }
            _nativeLogger = (NativeLogDelegate)Marshal.GetDelegateForFunctionPointer(
                nativeLogPointer, typeof(NativeLogDelegate));
            // Runs before the outer constructor assigns the predicate, so this session line is
            // forwarded even if the predicate would return false; the method name sent is ".ctor".
            LogTimestampedEvent(LogLevel.Debug, "NEW LOGGING SESSION", System.Reflection.MethodInfo.GetCurrentMethod().Name);

        }
        public NativeLogger(IntPtr nativeLogPointer, Func<bool> activityCheckMethod) : this(nativeLogPointer)
        {
            _activityCheckMethod = activityCheckMethod;
        }

        public Func<bool> ActivityCheckMethod
        {
            set { _activityCheckMethod = value; }
        }

        public void Dispose()
        {

        }

        public void Debug(string message, [CallerMemberName] string methodName = "")
        {
            if (String.IsNullOrWhiteSpace(message))
            {
                return;
            }
            LogTimestampedEvent(LogLevel.Debug, message, methodName);
        }

        public void Error(Exception exception, [CallerMemberName] string methodName = "")
        {
            if (exception == null)
            {
                return;
            }
            List<string> errorFragments = new List<string>();

            Exception curException = exception;
            // Walks the inner-exception chain from outermost to innermost. Each level adds a Type
            // : "Message" line and its stack trace, all joined by newlines; a null stack trace
            // becomes an empty line.
            do
            {
                string errorDetail = String.Format("{0} : \"{1}\"", curException.GetType().Name, curException.Message);
                errorFragments.Add(errorDetail);
                errorFragments.Add(curException.StackTrace);
                curException = curException.InnerException;

            } while (curException != null);
            // Passes methodName on explicitly; otherwise CallerMemberName would record "Error" in
            // place of the original caller.
            Error(String.Join(Environment.NewLine, errorFragments), methodName);
        }

        public void Error(string message, [CallerMemberName] string methodName = "")
        {
            if (String.IsNullOrWhiteSpace(message))
            {
                return;
            }
            LogTimestampedEvent(LogLevel.Error, message, methodName);
        }

        public void Warning(string message, [CallerMemberName] string methodName = "")
        {
            if (String.IsNullOrWhiteSpace(message))
            {
                return;
            }
            LogTimestampedEvent(LogLevel.Warning, message, methodName);
        }

        private void LogTimestampedEvent(LogLevel level, string message, string method)
        {
            if (!IsActive())
            {
                return;
            }

            try
            {
                // The module handle is always sent as 0.
                _nativeLogger.Invoke((int)level, 0, method, message);
            }
            catch
            {
            }
        }

        private bool IsActive()
        {
            return _activityCheckMethod == null ||
                _activityCheckMethod();
        }
    }
}
