/*
 * Registers a handler for inbound messages of the "CpmSyncRequest" protocol, with all processing
 * inherited from MessageHandlerBase.
 */
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using System.ComponentModel.Composition;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "CpmSyncRequest")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class Cpm2FullRequestHandler : MessageHandlerBase
    {
    }
}
