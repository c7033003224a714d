// Stand-in for the message-gateway worker service (outside code that can't be had): it serves the
// client configuration (queue id -> payroll data path) on 127.0.0.1, composes the handler
// assemblies through MEF and delivers the messages of <data path>/LMQ/<queue id>_In to the handler
// whose "protocol" metadata is the message type; a message whose handler throws goes to _FailedIn.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Xml.Serialization;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.Implementation;
using Dorrinex.WorkerService.MessageGateway.Contract;

namespace Dorrinex.WorkerService.GatewayHost
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ClientConfigurationService : IClientConfiguration
    {
        public static readonly ClientConfigurationService Instance = new ClientConfigurationService();
        public readonly ConcurrentDictionary<Guid, string> DataPaths = new ConcurrentDictionary<Guid, string>();
        private ServiceHost _host;

        public ClientConfiguration[] GetConfigurations() =>
            DataPaths.Select(q => new ClientConfiguration { QueueId = q.Key, ApplicationData = "DataPath=" + q.Value }).ToArray();

        /// <summary>Serves this service at the address of the client endpoint "SelfClientConfig" (once per process).</summary>
        public void Open()
        {
            lock (this)
            {
                if (_host != null) return;
                var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
                var endpoint = client.Endpoints.Cast<ChannelEndpointElement>().Single(e => e.Name == "SelfClientConfig");
                var host = new ServiceHost(this);
                host.AddServiceEndpoint(typeof(IClientConfiguration), new BasicHttpBinding(), endpoint.Address);
                host.Open();
                _host = host;
            }
        }
    }

    public class Gateway
    {
        public const string Inbound = "Inbound";
        private readonly List<Lazy<IMessageHandlerFromFile, IDictionary<string, object>>> _fileHandlers;
        private readonly List<Lazy<IMessageHandler, IDictionary<string, object>>> _handlers;
        public MessageGatewayCommandLine CommandLine { get; } = new MessageGatewayCommandLine();
        public bool UseFileHandlers { get; set; } = true;

        public Gateway(IEnumerable<string> handlerAssemblies)
        {
            var catalog = new AggregateCatalog(handlerAssemblies.Select(a => new AssemblyCatalog(a)));
            var container = new CompositionContainer(catalog);
            _fileHandlers = container.GetExports<IMessageHandlerFromFile, IDictionary<string, object>>().ToList();
            _handlers = container.GetExports<IMessageHandler, IDictionary<string, object>>().ToList();
        }

        private static bool Matches(IDictionary<string, object> meta, string protocol, string direction) =>
            meta.TryGetValue("protocol", out var p) && string.Equals(p as string, protocol, StringComparison.Ordinal) &&
            meta.TryGetValue("QueueDirection", out var d) && string.Equals(d as string, direction, StringComparison.Ordinal);

        public IMessageHandlerFromFile FindFileHandler(string protocol, string direction = Inbound) =>
            _fileHandlers.Where(h => Matches(h.Metadata, protocol, direction)).Select(h => h.Value).FirstOrDefault();

        public IMessageHandler FindHandler(string protocol, string direction = Inbound)
        {
            var found = _handlers.Where(h => Matches(h.Metadata, protocol, direction)).ToList();
            if (found.Count > 1) Console.Error.WriteLine($"Warnung: {found.Count} Handler für Protokoll \"{protocol}\", der erste wird benutzt.");
            return found.Select(h => h.Value).FirstOrDefault();
        }

        /// <summary>Delivers every message waiting in the _In queues under the data path; returns how many were handled.</summary>
        public int DeliverAll(string dataPath)
        {
            var lmq = Path.Combine(dataPath, "LMQ");
            if (!Directory.Exists(lmq)) return 0;
            var handled = 0;
            foreach (var queueDir in Directory.GetDirectories(lmq, "*_In"))
            {
                var queueId = Path.GetFileName(queueDir);
                queueId = queueId.Substring(0, queueId.Length - "_In".Length);
                foreach (var header in Directory.GetFiles(queueDir, "*.header").OrderBy(File.GetLastWriteTimeUtc))
                {
                    if (Deliver(queueId, header)) handled++;
                }
            }
            return handled;
        }

        /// <summary>Hands one message (header file plus content file beside it) to its handler.</summary>
        public bool Deliver(string queueId, string headerFile)
        {
            var queueDir = Path.GetDirectoryName(headerFile);
            var contentFile = Path.ChangeExtension(headerFile, ".content");
            MessageDescription description;
            using (var stream = File.OpenRead(headerFile))
            {
                description = (MessageDescription)new XmlSerializer(typeof(MessageDescription)).Deserialize(stream);
            }
            var queue = new MessageQueueProperties { QueueId = queueId, QueueName = Path.GetFileName(queueDir), Protocol = description.MessageType, QueueDirection = Inbound };
            try
            {
                var fileHandler = UseFileHandlers ? FindFileHandler(description.MessageType) : null;
                var handler = (IMessageHandler)fileHandler ?? FindHandler(description.MessageType)
                              ?? throw new InvalidOperationException($"Kein Handler für Protokoll \"{description.MessageType}\".");
                handler.Configuration = CommandLine;
                if (fileHandler != null)
                    fileHandler.HandleMessage(queue, description, contentFile);
                else
                    handler.HandleMessage(queue, description, File.Exists(contentFile) ? File.ReadAllBytes(contentFile) : new byte[0]);
            }
            catch (Exception e)
            {
                var failedIn = Path.Combine(Path.GetDirectoryName(queueDir), queueId + "_FailedIn");
                Directory.CreateDirectory(failedIn);
                var target = Path.Combine(failedIn, Path.GetFileNameWithoutExtension(headerFile));
                File.Move(headerFile, target + ".header");
                if (File.Exists(contentFile)) File.Move(contentFile, target + ".content");
                File.WriteAllText(target + ".log", e.ToString());
                Console.Error.WriteLine($"{description.MessageType} {description.MessageId}: FailedIn ({e.Message})");
                return false;
            }
            File.Delete(headerFile);
            if (File.Exists(contentFile)) File.Delete(contentFile);
            Console.WriteLine($"{description.MessageType} {description.MessageId}: verarbeitet");
            return true;
        }
    }
}
