// Stand-in for the message gateway's contract assemblies (not served by a registry): the message
// description, the queue properties, the client-configuration and gateway WCF contracts and the
// MEF handler contracts, with the members the handlers and 010 use.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorrinex.Service.MessageGateway.Contract
{
    /// <summary>Header of one gateway message; stored as XML (XmlSerializer) in the queue's .header file.</summary>
    [DataContract, KnownType(typeof(DorrinexMessageDescription)), XmlInclude(typeof(DorrinexMessageDescription))]
    public class MessageDescription
    {
        [DataMember] public string MessageId { get; set; }
        [DataMember] public string OriginalMessageId { get; set; }
        [DataMember] public string MessageType { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string NetworkMemberId { get; set; }
        [DataMember] public string OrganizationId { get; set; }
        [DataMember] public string UserDataXml { get; set; }
        [DataMember] public string MD5Hash { get; set; }
        [DataMember] public string MIMEType { get; set; }
        [DataMember] public string Bundle { get; set; }
        [DataMember] public DateTime CreationDate { get; set; }
        [DataMember] public DateTime ContentDate { get; set; }

        public override string ToString() => $"{MessageType} {MessageId} ({Description})";
    }

    [DataContract]
    public class DorrinexMessageDescription : MessageDescription
    {
        [DataMember] public string MessageSubtype { get; set; }
    }

    /// <summary>The queue a message came from; the queue id is the GUID before the queue suffix.</summary>
    public class MessageQueueProperties
    {
        public string QueueId { get; set; }
        public string QueueName { get; set; }
        public string Protocol { get; set; }
        public string QueueDirection { get; set; }

        public string GetQueueId()
        {
            if (!string.IsNullOrEmpty(QueueId)) return QueueId;
            var i = QueueName?.IndexOf('_') ?? -1;
            return i < 0 ? QueueName : QueueName.Substring(0, i);
        }
    }

    [DataContract]
    public class ClientConfiguration
    {
        [DataMember] public Guid QueueId { get; set; }
        [DataMember] public string ApplicationData { get; set; }
    }

    [ServiceContract]
    public interface IClientConfiguration
    {
        [OperationContract] ClientConfiguration[] GetConfigurations();
    }

    [ServiceContract]
    public interface IMessageGateway
    {
        [OperationContract] MessageDescription[] GetMessages(string queueName);
    }
}

namespace Dorrinex.WorkerService.Implementation
{
    /// <summary>The gateway's command line as handed to each handler.</summary>
    public class MessageGatewayCommandLine
    {
        public string[] Arguments { get; set; } = new string[0];
    }
}

namespace Dorrinex.WorkerService.MessageGateway.Contract
{
    using Dorrinex.Service.MessageGateway.Contract;
    using Dorrinex.WorkerService.Implementation;

    /// <summary>MEF contract of a message handler (metadata "protocol" and "QueueDirection").</summary>
    public interface IMessageHandler
    {
        MessageGatewayCommandLine Configuration { get; set; }
        void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, byte[] content);
    }

    /// <summary>MEF contract of a handler that takes the content file's path.</summary>
    public interface IMessageHandlerFromFile : IMessageHandler
    {
        void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, string contentFilePath);
    }
}
