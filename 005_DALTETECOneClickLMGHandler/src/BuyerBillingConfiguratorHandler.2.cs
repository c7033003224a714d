/*
 * Exports an inbound IMessageHandler for the "Buyer Billing Configurator" protocol that adds no
 * code of its own, so each message is processed and logged entirely by MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using Daltetec.Lohn.Lmg.DataAccess;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.Interface;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "Buyer Billing Configurator")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class BuyerBillingConfiguratorHandler : MessageHandlerBase
    {

    }
}
