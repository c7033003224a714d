/*
 * Exports the "documentstack" protocol under the IMessageHandlerFromFile contract, beside
 * DocumentStackHandler's IMessageHandler export of the same protocol; processing is
 * MessageHandlerBase's.
 */
using System.ComponentModel.Composition;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "documentstack")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandlerFromFile))]
    public class DocumentStackMessageHandlerFromFileHandler : MessageHandlerBase
    {

    }
}
