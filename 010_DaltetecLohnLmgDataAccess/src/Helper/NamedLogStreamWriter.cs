/*
 * Sends log lines to a local named pipe through one shared instance. Init starts a background task
 * that keeps trying to connect to the pipe named by PipeLogServer.DaltetecLogPipeWriters until it
 * succeeds. WriteMsg queues each line on the thread pool, and the line is written only when a data
 * directory is known and the DaltetecLohnIni settings for it have PipeLoggerAktiv set. The pipe
 * stream, the writer and the last data directory are fields shared by all these tasks, with
 * objLock guarding connect, write and teardown. Writes are fire-and-forget, so their order on the
 * pipe is not guaranteed and failures only reach the log.
 */
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.Communication;
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace Daltetec.Lohn.Lmg.DataAccess.Helper
{
    public class NamedLogStreamWriter
    {
        /// <summary>
        /// Static, so every connect and write section uses the same lock, and a write never sees a
        /// half-built stream and writer pair.
        /// </summary>
        private static readonly object objLock = new object();
        private NamedPipeClientStream client;
        private StreamWriter writer;
        private string _dataDir;
        private static readonly object _lock = new object();
        private static NamedLogStreamWriter _instance;

        private NamedLogStreamWriter()
        {
        }

        /// <summary>
        /// Double-checked locking: the unlocked read covers the common case, and the second null
        /// check under _lock keeps two first callers from creating two instances.
        /// </summary>
        public static NamedLogStreamWriter Instance
        {
            get
            {
                if (_instance != null)
                {
                    return _instance;
                }

                lock (_lock)
                {
                    if (_instance == null)
                        _instance = new NamedLogStreamWriter();
                }

                return _instance;
            }
        }

        public void Init(string dataDir)
        {
            // Returns at once while connection attempts run on a thread-pool task; lines written
            // before the pipe connects reach WriteMsgLokal's else branch and are not sent.
            Task.Run(() => { InitLocal(dataDir); });
        }

        private void InitLocal(string dataDir)
        {
            // The token source is never cancelled here, so the delays inside GetWriter always run
            // their full two seconds.
            using (var cts = new CancellationTokenSource())
            {
                bool getWriter;
                lock (objLock)
                {
                    getWriter = GetWriter(PipeLogServer.DaltetecLogPipeWriters, cts.Token);
                }
                var versuch = 0;
                // Retries until GetWriter succeeds. Each retry sleeps two seconds while holding
                // objLock, so writes wait behind it, and a failed attempt adds up to five seconds
                // of connect timeout plus another two-second delay.
                while (!getWriter)
                {
                    lock (objLock)
                    {
                        Thread.Sleep(2000);
                        LmgHandlerHelper.LogMessage("Pipe-Verbindung wird aufgebaut...", _dataDir, false);
                        getWriter = GetWriter(PipeLogServer.DaltetecLogPipeWriters, cts.Token);
                        versuch++;
                    }
                    if (versuch <= 10)
                    {
                        LmgHandlerHelper.LogMessage($"{versuch}.Versuch: Pipe-Verbindung konnte nicht hergestellt werden", _dataDir);
                    }
                    else
                    {
                        _dataDir = dataDir;
                        LmgHandlerHelper.LogMessage("Pipe-Verbindung ist aufgebaut", _dataDir);
                        versuch = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Only checks that both objects exist. A pipe the server has closed still counts as
        /// connected until a write finds client.IsConnected false and clears them.
        /// </summary>
        public bool IsConnected()
        {
            return writer != null && client != null;
        }
        public void WriteMsg(string msg, string dataDir)
        {
            // The directory goes into the shared field before the task is queued, so it also
            // applies to later one-argument calls and to queued tasks that have not run yet.
            _dataDir = dataDir;
            Task.Run(() => { WriteMsgLokal(msg); });
        }
        public void WriteMsg(string msg)
        {
            Task.Run(() => { WriteMsgLokal(msg); });
        }
        private void WriteMsgLokal(string msg)
        {
            if (string.IsNullOrEmpty(_dataDir))
            {
                LmgHandlerHelper.LogMessage("Datenverzeichnis ist nicht gesetzt. Nachricht kann nicht gesendet werden.", _dataDir);
                return;
            }

            // Pipe logging is switched per data directory: without settings for it, or with
            // PipeLoggerAktiv false, the message is dropped without any log entry.
            if (DaltetecLohnIni.GetLohnIni(_dataDir) != null && DaltetecLohnIni.GetLohnIni(_dataDir).PipeLoggerAktiv)
            {
                try
                {
                    lock (objLock)
                    {
                        if (client != null && client.IsConnected)
                        {
                            writer?.WriteLine(msg);
                        }
                        else
                        {
                            // Once the pipe is found disconnected, both objects are disposed and
                            // cleared. Only another Init call rebuilds them, because no other
                            // method connects.
                            writer?.Dispose();
                            writer = null;
                            client?.Dispose();
                            client = null;
                            // Passing false for the pipe flag keeps this report from queueing yet
                            // another write to the lost pipe.
                            LmgHandlerHelper.LogMessage("Pipe-Verbindung ist getrennt", _dataDir, false);
                        }
                    }
                }
                catch (IOException ex)
                {
                    LmgHandlerHelper.LogMessage("Die bestehende Pipe-Verbindung wurde getrennt", _dataDir, false);
                    LmgHandlerHelper.LogMessage(Log4NetLogger.GetLog4NetLogger().SerializerToSting(ex), _dataDir, false);
                }
                catch (OperationCanceledException ex)
                {
                    LmgHandlerHelper.LogMessage(Log4NetLogger.GetLog4NetLogger().SerializerToSting(ex), _dataDir, false);
                }
            }
        }

        private bool GetWriter(string pipeName, CancellationToken token)
        {
            try
            {
                // "." is the local machine, and the pipe is opened for writing only. The client
                // field is replaced on every attempt, failed ones included.
                client = new NamedPipeClientStream(".", pipeName, PipeDirection.Out);
                client.Connect(5000);
                // AutoFlush pushes each WriteLine to the pipe immediately instead of holding it in
                // the writer's buffer.
                writer = new StreamWriter(client) { AutoFlush = true };
                return true;
            }
            catch (TimeoutException ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                // After a timeout the method waits two more seconds before returning false, on top
                // of the five-second connect wait.
                Task.Delay(2000, token).Wait(token);
                return false;
            }
            catch (OperationCanceledException ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                return false;
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
                Task.Delay(2000, token).Wait(token);
                return false;
            }
        }

        private static void WriteMsg(CancellationToken token, StreamWriter writer, string msg)
        {
            try
            {
                writer.WriteLine(msg);
            }
            catch (IOException ex)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
            }
            catch (OperationCanceledException ex) when (token.IsCancellationRequested)
            {
                Log4NetLogger.GetLog4NetLogger().Error(ex);
            }
        }
    }
}
