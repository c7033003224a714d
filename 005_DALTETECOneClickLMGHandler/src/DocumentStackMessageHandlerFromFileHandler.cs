/*
 * Registers a file-based handler for "documentstack" messages; the inherited file-path overload
 * reads the file into bytes and runs the shared processing.
 */
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using System.ComponentModel.Composition;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "documentstack")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandlerFromFile))]
    public class DocumentStackMessageHandlerFromFileHandler : MessageHandlerBase
    {
    }
}
