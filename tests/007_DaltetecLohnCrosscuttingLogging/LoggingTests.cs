using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Daltetec.Lohn.Crosscutting.Logging;
using Daltetec.Lohn.Crosscutting.Logging.DALTETECLogger;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Xunit;
using L4N = Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger.Log4NetLogger;

namespace Daltetec.Lohn.Tests.Logging
{
    public class LoggingTests
    {
        private static string ReadShared(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        [Fact]
        public void Log4NetLogger_WritesEachTypeToItsFile_AboveConfiguredLevel()
        {
            using (var data = new TestFolder())
            {
                L4N.InitLogger(data.Path);
                var log = L4N.GetLog4NetLogger(LogFileTypes.Dokumentenstack);
                log.Debug("debug-line");
                log.Info("info-line");
                log.Warn("warn-line", true);
                log.Error(new InvalidOperationException("error-line"));
                log.Fatal("fatal-line", false, "");
                L4N.GetLog4NetLogger().Info("standard-line");

                var text = ReadShared(Path.Combine(data.Path, "Log", "Dokumentenstack.log"));
                Assert.DoesNotContain("debug-line", text);
                foreach (var line in new[] { "info-line", "warn-line", "error-line", "fatal-line" })
                    Assert.Contains(line, text);
                Assert.DoesNotContain("standard-line", text);
                Assert.Contains("standard-line", ReadShared(Path.Combine(data.Path, "Log", "Standard.log")));
                Assert.Equal(log.SerializerToSting(new List<int> { 1, 2 }), log.SerializerToSting(new List<int> { 1, 2 }));
                Assert.Contains("<Message>boom</Message>", log.SerializerToSting(new Exception("boom")));
            }
        }

        [Fact]
        public void SimpleLogger_SendsToHostCallbackAndLog4Net()
        {
            var lines = new List<string>();
            SimpleLogger.NativeLogDelegate callback = (level, modul, methode, text) => lines.Add($"{level}:{methode}:{text}");
            using (var data = new TestFolder())
            {
                L4N.InitLogger(data.Path);
                SimpleLogger.getInstance().SetNaviteLogger(Marshal.GetFunctionPointerForDelegate(callback));
                try
                {
                    var module = typeof(LoggingTests).Module;
                    SimpleLogger.Log(Daltetec.Lohn.Crosscutting.Logging.LogLevel.Warnung, module, "Methode", "-text");
                    Assert.Throws<InvalidOperationException>(() =>
                        SimpleLogger.BlockLog(module, "Block", "arbeit", () => throw new InvalidOperationException("kaputt")));
                }
                finally
                {
                    SimpleLogger.getInstance().SetNaviteLogger(IntPtr.Zero);
                }
                Assert.Equal("2:Methode:-text", lines[0]);
                Assert.Equal("1:Block:<++++ arbeit | Error: kaputt", lines[2]);
                Assert.Contains("-Methode-text", ReadShared(Path.Combine(data.Path, "Log", "AllgemeineProtokoll.log")));
            }
        }

        [Fact]
        public void NativeLogManager_HandsLinesToTheHostPointer()
        {
            var lines = new List<string>();
            NativeLogger.NativeLogDelegate callback = (level, modul, methode, text) => lines.Add($"{level}:{methode}:{text}");
            NativeLogManager.CreateNativeLogger(Marshal.GetFunctionPointerForDelegate(callback));
            var logger = NativeLogManager.GetNativeLogger();
            logger.Warning("warnung");
            logger.Error(new Exception("fehler"));
            NativeLogManager.GetNativeLogger(() => false).Debug("inaktiv");

            Assert.Contains("1:NativeLogManager_HandsLinesToTheHostPointer:warnung", lines);
            Assert.Contains(lines, l => l.StartsWith("0:NativeLogManager_HandsLinesToTheHostPointer:Exception : \"fehler\""));
            Assert.DoesNotContain(lines, l => l.Contains("inaktiv"));
            GC.KeepAlive(callback);
        }

        [Fact]
        public void Logger_WritesItsFile_NullObjectWritesNothing()
        {
            using (var data = new TestFolder())
            {
                var path = data.File("app.log");
                using (var logger = (Logger)Logger.CreateOrNullObject(path))
                {
                    logger.Warning("achtung");
                    logger.Error("fehler");
                }
                var text = File.ReadAllText(path);
                Assert.Contains("WARNING] achtung", text);
                Assert.Contains("ERROR] fehler", text);

                // a path without a folder cannot be opened: the null object takes the lines
                var nullLogger = Logger.CreateOrNullObject("");
                Assert.IsType<LoggerNullObject>(nullLogger);
                nullLogger.Error("nichts");
            }
        }

        [Fact]
        public void PipeLogServer_ReceivesLinesAndWritesThem()
        {
            using (var data = new TestFolder())
            {
                L4N.InitLogger(data.Path);
                var relayed = new List<string>();
                LoggingInitializer.Initialize(L4N.GetLog4NetLogger(LogFileTypes.LmgPipeLoggerService));
                var relay = PipeRelayHub.SendToReaders;
                PipeRelayHub.SendToReaders = (msg, lvl, e, zeit) => { lock (relayed) relayed.Add(msg); relay(msg, lvl, e, zeit); };
                try
                {
                    using (var client = new NamedPipeClientStream(".", PipeLogServer.DaltetecLogPipeWriters, PipeDirection.Out))
                    {
                        client.Connect(5000);
                        using (var writer = new StreamWriter(client) { AutoFlush = true })
                            writer.WriteLine("zeile vom handler");
                    }
                    var file = Path.Combine(data.Path, "Log", "LmgService.log");
                    for (var i = 0; i < 50 && !(File.Exists(file) && ReadShared(file).Contains("zeile vom handler")); i++)
                        Thread.Sleep(100);
                    Assert.Contains("zeile vom handler", ReadShared(file));
                    lock (relayed)
                        Assert.Contains("zeile vom handler", relayed);
                }
                finally
                {
                    LoggingInitializer.ShutdownLmg();
                    LoggingInitializer.Shutdown();
                    PipeRelayHub.SendToReaders = null;
                }
            }
        }

        [Fact]
        public void PipeLogServer_RelaysLoggerLinesToReaders_AfterInitLogger()
        {
            using (var first = new TestFolder())
            using (var second = new TestFolder())
            {
                L4N.InitLogger(first.Path);
                var log = L4N.GetLog4NetLogger(LogFileTypes.UiClient);
                LoggingInitializer.Initialize(log);
                var lines = new List<string>();
                try
                {
                    using (var client = new NamedPipeClientStream(".", PipeLogServer.DaltetecLogPipeReaders, PipeDirection.In))
                    {
                        client.Connect(5000);
                        var reader = new StreamReader(client);
                        new Thread(() =>
                        {
                            try { string line; while ((line = reader.ReadLine()) != null) lock (lines) lines.Add(line); }
                            catch (Exception) { }
                        }) { IsBackground = true }.Start();
                        Func<string, bool> relayed = text =>
                        {
                            for (var i = 0; i < 50; i++)
                            {
                                log.Info(text);
                                Thread.Sleep(100);
                                lock (lines)
                                    if (lines.Exists(l => l.Contains(text)))
                                        return true;
                            }
                            return false;
                        };
                        Assert.True(relayed("vor InitLogger"));
                        L4N.InitLogger(second.Path);
                        Assert.True(relayed("nach InitLogger"));
                        Assert.Contains("nach InitLogger", ReadShared(Path.Combine(second.Path, "Log", "UiClient.log")));
                    }
                }
                finally
                {
                    LoggingInitializer.ShutdownLmg();
                    LoggingInitializer.Shutdown();
                    PipeRelayHub.SendToReaders = null;
                }
            }
        }
    }
}
