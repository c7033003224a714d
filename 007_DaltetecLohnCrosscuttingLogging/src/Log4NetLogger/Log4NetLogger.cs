using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using log4net;
using log4net.Config;
using log4net.Core;
using log4net.Repository;

namespace Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger
{
    /// <summary>
    /// log4net logger of one LogFileTypes. Each type has its own log4net repository, configured
    /// from log4net.config beside this assembly, and writes "&lt;type&gt;.log" in the log folder:
    /// "&lt;payroll data path&gt;\Log" after InitLogger, else "Log" beside the program.
    /// </summary>
    public class Log4NetLogger
    {
        private const string ConfigFileName = "log4net.config";
        private const string LogDirName = "Log";

        private static readonly object _lock = new object();
        private static readonly ConcurrentDictionary<LogFileTypes, Log4NetLogger> _loggers = new ConcurrentDictionary<LogFileTypes, Log4NetLogger>();
        private static string _logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogDirName);

        private readonly ILog _log;

        public LogFileTypes LogFileType { get; }

        internal ILoggerRepository Repository => _log.Logger.Repository;

        private Log4NetLogger(LogFileTypes logFileType)
        {
            LogFileType = logFileType;
            var repository = LogManager.CreateRepository("Daltetec." + logFileType);
            Configure(repository, logFileType);
            _log = LogManager.GetLogger(repository.Name, logFileType.ToString());
        }

        /// <summary>
        /// Puts the log files into the payroll data folder. Called before each line by its callers,
        /// so it only reconfigures when the folder changes.
        /// </summary>
        public static void InitLogger(string lohnDataPath)
        {
            if (string.IsNullOrEmpty(lohnDataPath))
                return;
            var logDir = Path.Combine(lohnDataPath, LogDirName);
            if (string.Equals(logDir, _logDir, StringComparison.OrdinalIgnoreCase))
                return;
            lock (_lock)
            {
                _logDir = logDir;
                foreach (var logger in _loggers.Values)
                {
                    logger.Repository.ResetConfiguration();
                    Configure(logger.Repository, logger.LogFileType);
                }
            }
        }

        public static Log4NetLogger GetLog4NetLogger(LogFileTypes logFileType = default)
        {
            return _loggers.GetOrAdd(logFileType, t =>
            {
                lock (_lock)
                    return new Log4NetLogger(t);
            });
        }

        private static void Configure(ILoggerRepository repository, LogFileTypes logFileType)
        {
            Directory.CreateDirectory(_logDir);
            GlobalContext.Properties["LogFile"] = Path.Combine(_logDir, logFileType + ".log");
            var configFile = Path.Combine(Path.GetDirectoryName(typeof(Log4NetLogger).Assembly.Location) ?? ".", ConfigFileName);
            XmlConfigurator.Configure(repository, new FileInfo(configFile));
        }

        /// <summary>
        /// withTrigger also hands the line to the pipe readers (PipeRelayHub).
        /// </summary>
        private void Write(Level level, object message, bool withTrigger, string caller)
        {
            ThreadContext.Properties["Caller"] = caller;
            var exception = message as Exception;
            _log.Logger.Log(typeof(Log4NetLogger), level, message, exception);
            if (withTrigger && _log.Logger.IsEnabledFor(level))
                PipeRelayHub.SendToReaders?.Invoke(message?.ToString(), level, exception, DateTime.Now);
        }

        public void Debug(object message, bool withTrigger = false, [CallerMemberName] string caller = "") => Write(Level.Debug, message, withTrigger, caller);

        public void Info(object message, bool withTrigger = false, [CallerMemberName] string caller = "") => Write(Level.Info, message, withTrigger, caller);

        public void Warn(object message, bool withTrigger = false, [CallerMemberName] string caller = "") => Write(Level.Warn, message, withTrigger, caller);

        public void Error(object message, bool withTrigger = false, [CallerMemberName] string caller = "") => Write(Level.Error, message, withTrigger, caller);

        public void Fatal(object message, bool withTrigger = false, [CallerMemberName] string caller = "") => Write(Level.Fatal, message, withTrigger, caller);

        /// <summary>
        /// The object as indented UTF-8 XML; the same object always gives the same text. An object
        /// that XmlSerializer cannot take (an Exception, for one) gives the XML of its public
        /// properties.
        /// </summary>
        public string SerializerToSting(object obj)
        {
            if (obj == null)
                return string.Empty;
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (var stream = new MemoryStream())
            {
                XmlSerializer serializer = null;
                try { serializer = new XmlSerializer(obj.GetType()); }
                catch (InvalidOperationException) { }
                using (var writer = XmlWriter.Create(stream, settings))
                {
                    if (serializer != null)
                        serializer.Serialize(writer, obj);
                    else
                        WriteProperties(writer, obj);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static void WriteProperties(XmlWriter writer, object obj)
        {
            writer.WriteStartElement(XmlConvert.EncodeName(obj.GetType().Name));
            foreach (var property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0)
                    continue;
                object value;
                try { value = property.GetValue(obj); }
                catch (Exception) { continue; }
                writer.WriteElementString(property.Name, value?.ToString() ?? string.Empty);
            }
            writer.WriteEndElement();
        }
    }
}
