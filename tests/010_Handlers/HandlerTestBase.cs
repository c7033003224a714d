using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.Tor;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.GatewayHost;

namespace Daltetec.Lohn.Tests.Handlers
{
    /// <summary>Shared by the inbound-type tests: the MEF-composed handlers of the gateway host stand-in on a fresh data folder.</summary>
    public abstract class HandlerTestBase : IDisposable
    {
        protected static readonly Gateway Gateway = CreateGateway();
        protected readonly TestFolder Data = new TestFolder();
        protected readonly Guid QueueId = Guid.NewGuid();

        private static Gateway CreateGateway()
        {
            ClientConfigurationService.Instance.Open();
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            return new Gateway(new[] { "DALTETEC.OneClick.Lmg.Ping.Handler.dll", "DALTETEC.OneClick.LMG.Handler.dll" }.Select(f => Path.Combine(dir, f)));
        }

        protected HandlerTestBase()
        {
            ClientConfigurationService.Instance.DataPaths[QueueId] = Data.Path;
            CDelphiCBack.SetThreadSynchronizerCallback(call => call()); // the gateway's calls run on the caller's thread
        }

        public virtual void Dispose()
        {
            CDelphiCBack.SetThreadSynchronizerCallback(null);
            ClientConfigurationService.Instance.DataPaths.TryRemove(QueueId, out _);
            Data.Dispose();
        }

        protected MessageQueueProperties Queue => new MessageQueueProperties { QueueId = QueueId.ToString(), QueueName = QueueId + "_In" };

        protected static MessageDescription Message(string type) => new MessageDescription { MessageId = Guid.NewGuid().ToString(), MessageType = type };

        /// <summary>Hands the message to the handler exported for its type, as the host does.</summary>
        protected void Handle(MessageDescription message, byte[] content) => Gateway.FindHandler(message.MessageType).HandleMessage(Queue, message, content);

        /// <summary>Drops the message into the queue's _In folder and lets the host deliver it; false when it went to _FailedIn.</summary>
        protected bool Deliver(MessageDescription message, byte[] content)
        {
            var inDir = Directory.CreateDirectory(Path.Combine(Data.Path, "LMQ", QueueId + "_In")).FullName;
            var header = Path.Combine(inDir, message.MessageId + ".header");
            using (var stream = File.Create(header))
                new XmlSerializer(typeof(MessageDescription)).Serialize(stream, message);
            File.WriteAllBytes(Path.ChangeExtension(header, ".content"), content);
            return Gateway.Deliver(QueueId.ToString(), header);
        }

        protected static string ReadShared(string path)
        {
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        protected string HandlerLog => ReadShared(Path.Combine(Data.Path, "Log", "LmgPipeLoggerService.log"));

        protected string[] Notifications
        {
            get
            {
                var dir = NotificationMessageController.GetNewMessagesDirectory(Data.Path);
                return Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            }
        }
    }
}
