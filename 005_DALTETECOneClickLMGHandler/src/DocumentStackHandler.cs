/*
 * Registers a handler for inbound messages of the "documentstack" protocol, with all processing
 * inherited from MessageHandlerBase.
 */
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using System.ComponentModel.Composition;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "documentstack")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class DocumentStackHandler : MessageHandlerBase
    {
    }
}
