/*
 * Exports an inbound IMessageHandler for protocol "CpmSyncRequest"; all behaviour comes from
 * MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.WorkerService.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "CpmSyncRequest")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class Cpm2FullRequestHandler : MessageHandlerBase
    {

    }
}
