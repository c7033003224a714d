using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace Daltetec.Lohn.Crosscutting.Logging.DALTETECLogger
{
    /// <summary>
    /// Class for the actual logging to file.
    /// </summary>
    public sealed class Logger : ILogger, IDisposable
    {
        // https://docs.microsoft.com/de-de/dotnet/api/system.io.textwriter?view=netframework-4.8
        private readonly TextWriter _textWriter;
        private Func<bool> _activityCheckMethod = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="path">Full path to the logging file.</param>
        public Logger(string path)
        {
            if (String.IsNullOrWhiteSpace(path))
            {
                throw new FormatException("path");
            }
            // A bare file name gives an empty directory part, which makes CreateDirectory throw.
            // The path must therefore include a directory. An existing directory is left as is.
            var directory = Path.GetDirectoryName(path);
            Directory.CreateDirectory(directory);
            // The file is opened in append mode. AutoFlush pushes every line to disk at once, so
            // entries survive even if Dispose is never called.
            _textWriter = new StreamWriter(path, true) { AutoFlush = true };
            // The constructor chain runs before the activity check is assigned, so this session
            // marker is always written.
            LogTimestampedEvent(LogLevel.Debug, "NEW LOGGING SESSION");

        }
        public Logger(string path, Func<bool> activityCheckMethod) : this(path)
        {
            _activityCheckMethod = activityCheckMethod;
        }


        public Func<bool> ActivityCheckMethod
        {
            set { _activityCheckMethod = value; }
        }

        /// <summary>
        /// methodName is not written to the file. Null, empty or whitespace messages are dropped.
        /// </summary>
        public void Debug(string message, [CallerMemberName] string methodName = "")
        {
            if (String.IsNullOrWhiteSpace(message))
            {
                return;
            }
            LogTimestampedEvent(LogLevel.Debug, message);
        }

        public void Warning(string message, [CallerMemberName] string methodName = "")
        {
            if (String.IsNullOrWhiteSpace(message))
            {
                return;
            }
            LogTimestampedEvent(LogLevel.Warning, message);
        }

        /// <summary>
        /// Walks the InnerException chain and adds two lines per exception: `Type : "message"` and
        /// its stack trace. Example: one wrapped exception gives four lines. A never-thrown
        /// exception has a null stack trace, which String.Join writes as an empty line.
        /// </summary>
        public void Error(Exception exception, [CallerMemberName] string methodName = "")
        {
            if (exception == null)
            {
                return;
            }
            List<string> errorFragments = new List<string>();

            Exception curException = exception;
            do
            {
                string errorDetail = String.Format("{0} : \"{1}\"", curException.GetType().Name, curException.Message);
                errorFragments.Add(errorDetail);
                errorFragments.Add(curException.StackTrace);
                curException = curException.InnerException;

            } while (curException != null);
            Error(String.Join(Environment.NewLine, errorFragments));
        }
        public void Error(string message, [CallerMemberName] string methodName = "")
        {
            if (String.IsNullOrWhiteSpace(message))
            {
                return;
            }
            LogTimestampedEvent(LogLevel.Error, message);
        }

        public void Dispose()
        {
            if (_textWriter != null)
            {
                _textWriter.Close();
            }
        }

        private void LogTimestampedEvent(LogLevel level, string message)
        {
            if (!IsActive())
            {
                return;
            }
            // DateTime.Now is formatted in local time with the current culture, e.g. "[<time>
            // WARNING] text".
            string timestampedMessage = String.Format("[{0} {1}] {2}", DateTime.Now, level.ToString().ToUpper(), message);

            // Write errors are swallowed, including writes after Dispose has closed the writer, so
            // logging never throws into the caller.
            try
            {
                _textWriter.WriteLine(timestampedMessage);
            }
            catch { }
        }

        private bool IsActive()
        {
            // Without a check method, logging is always active.
            return _activityCheckMethod == null ||
                _activityCheckMethod();
        }

        /// <summary>
        /// Tries to create a full-fledged logger object which will actually write to a logging file.
        /// If it doesn't succeed, it returns a Null Object which will not do anything but will also not throw an exception.
        /// This way we avoid runtime exceptions because of a faulty logger.
        /// </summary>
        /// <param name="path">Full path to the logging file</param>
        /// <param name="activityCheckMethod">Function deciding whether logging is currently active</param>
        /// <returns>A new valid logger instance or a logger Null Object</returns>
        public static ILogger CreateOrNullObject(string path, Func<bool> activityCheckMethod = null)
        {
            ILogger result = null;
            try
            {
                result = new Logger(path, activityCheckMethod);
            }
            catch
            {
                result = new LoggerNullObject();
            }
            return result;
        }
    }
}
