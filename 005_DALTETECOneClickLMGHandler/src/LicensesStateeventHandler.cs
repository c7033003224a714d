/*
 * Registers a handler for inbound messages of the "sdn.directory.licenses.stateevent" protocol,
 * with all processing inherited from MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Dorrinex.Service.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "sdn.directory.licenses.stateevent")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class LicensesStateeventHandler:MessageHandlerBase
    {
    }
}
