/*
 * Registers a handler for inbound messages of the "sdn.directory.licenses.changeevent" protocol,
 * with all processing inherited from MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Dorrinex.Service.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "sdn.directory.licenses.changeevent")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class LicensesChangeeventHandler:MessageHandlerBase
    {
    }
}
