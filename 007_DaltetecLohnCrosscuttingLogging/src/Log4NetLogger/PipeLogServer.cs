using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger
{
    /// <summary>
    /// Named-pipe log server. InstanceLmg receives the lines that LMG processes write to
    /// DaltetecLogPipeWriters, writes them to the LmgService log and relays them through
    /// PipeRelayHub. Instance sends published lines to the readers connected to
    /// DaltetecLogPipeReaders.
    /// </summary>
    public class PipeLogServer
    {
        public const string DaltetecLogPipeWriters = "DaltetecLogPipeWriters";
        public const string DaltetecLogPipeReaders = "DaltetecLogPipeReaders";

        public static PipeLogServer Instance { get; } = new PipeLogServer(DaltetecLogPipeReaders, PipeDirection.Out);
        public static PipeLogServer InstanceLmg { get; } = new PipeLogServer(DaltetecLogPipeWriters, PipeDirection.In);

        private readonly string _pipeName;
        private readonly PipeDirection _direction;
        private readonly List<StreamWriter> _readers = new List<StreamWriter>();
        private readonly List<NamedPipeServerStream> _pipes = new List<NamedPipeServerStream>();
        private volatile bool _running;
        private Thread _listener;

        private PipeLogServer(string pipeName, PipeDirection direction)
        {
            _pipeName = pipeName;
            _direction = direction;
        }

        public void Start()
        {
            lock (_pipes)
            {
                if (_running)
                    return;
                _running = true;
                _listener = new Thread(Listen) { IsBackground = true, Name = _pipeName };
                _listener.Start();
            }
        }

        public void Stop()
        {
            lock (_pipes)
            {
                _running = false;
                foreach (var pipe in _pipes)
                    pipe.Dispose();
                _pipes.Clear();
            }
            lock (_readers)
                _readers.Clear();
        }

        private void Listen()
        {
            while (_running)
            {
                NamedPipeServerStream pipe;
                try
                {
                    pipe = new NamedPipeServerStream(_pipeName, _direction, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                    lock (_pipes)
                    {
                        if (!_running)
                        {
                            pipe.Dispose();
                            return;
                        }
                        _pipes.Add(pipe);
                    }
                    pipe.WaitForConnection();
                }
                catch (Exception)
                {
                    if (_running)
                        Thread.Sleep(500);
                    continue;
                }

                if (_direction == PipeDirection.In)
                    new Thread(() => Receive(pipe)) { IsBackground = true }.Start();
                else
                    lock (_readers)
                        _readers.Add(new StreamWriter(pipe) { AutoFlush = true });
            }
        }

        private void Receive(NamedPipeServerStream pipe)
        {
            try
            {
                using (var reader = new StreamReader(pipe))
                {
                    string line;
                    while (_running && (line = reader.ReadLine()) != null)
                    {
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.LmgService).Info(line);
                        PipeRelayHub.SendToReaders?.Invoke(line, Level.Info, null, DateTime.Now);
                    }
                }
            }
            catch (Exception)
            {
                // the writer went away
            }
            finally
            {
                lock (_pipes)
                    _pipes.Remove(pipe);
            }
        }

        /// <summary>
        /// Sends one line to every connected reader; a reader that has gone is dropped.
        /// </summary>
        public void Publish(string msg, Level lvl, Exception e, DateTime zeit)
        {
            var line = $"{zeit:yyyy-MM-dd HH:mm:ss,fff} {lvl} {msg}{(e != null ? " " + e.Message : string.Empty)}";
            lock (_readers)
            {
                foreach (var reader in _readers.ToArray())
                {
                    try
                    {
                        reader.WriteLine(line);
                    }
                    catch (Exception)
                    {
                        _readers.Remove(reader);
                    }
                }
            }
        }

        /// <summary>
        /// Every line of the logger goes to this server's readers as well.
        /// </summary>
        public void AttachToLogger(Log4NetLogger logger)
        {
            var hierarchy = (Hierarchy)logger.Repository;
            hierarchy.Root.AddAppender(new PublishAppender(this));
            // InitLogger resets and reconfigures the repository, which drops the appender
            hierarchy.ConfigurationChanged += (sender, e) => hierarchy.Root.AddAppender(new PublishAppender(this));
        }

        private class PublishAppender : AppenderSkeleton
        {
            private readonly PipeLogServer _server;

            public PublishAppender(PipeLogServer server)
            {
                _server = server;
            }

            protected override void Append(LoggingEvent loggingEvent)
            {
                _server.Publish(loggingEvent.RenderedMessage, loggingEvent.Level, loggingEvent.ExceptionObject, loggingEvent.TimeStamp);
            }
        }
    }
}
