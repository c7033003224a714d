/*
 * Exports an inbound IMessageHandler for protocol "sdn.directory.licenses.changeevent"; all
 * behaviour comes from MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.WorkerService.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "sdn.directory.licenses.changeevent")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class LicensesChangeeventHandler : MessageHandlerBase
    {

    }
}
