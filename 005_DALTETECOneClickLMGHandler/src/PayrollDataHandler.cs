/*
 * Registers a handler for inbound messages of the "PayrollData" protocol; the class adds nothing,
 * so every message runs through MessageHandlerBase's data path check, dispatch and failure
 * handling.
 */
using DALTETEC.OneClick.Contracts.Communication;
using Daltetec.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using System.ComponentModel.Composition;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "PayrollData")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class PayrollDataHandler : MessageHandlerBase
    {
    }
}
