using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using System.ComponentModel.Composition;

namespace DALTETEC.OneClick.LMG.Handler
{
    /// <summary>
    /// Registers a handler for inbound messages of the "out document uploads" protocol, with all
    /// processing inherited from MessageHandlerBase.
    /// </summary>
    [ExportMetadata("protocol", "out document uploads")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class OutDocumentUploadsHandler : MessageHandlerBase
    {
    }
}
