/*
 * Exports an inbound IMessageHandler for protocol "CommunicationEvent"; all behaviour comes from
 * MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.WorkerService.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "CommunicationEvent")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class CommunicationEvent : MessageHandlerBase
    {

    }
}
