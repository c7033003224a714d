/*
 * Exports an inbound IMessageHandler for protocol "BuyerInvoicing"; all behaviour comes from
 * MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.WorkerService.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "BuyerInvoicing")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class BuyerInvoicing : MessageHandlerBase
    {

    }
}
