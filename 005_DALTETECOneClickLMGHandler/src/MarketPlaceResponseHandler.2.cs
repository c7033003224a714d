/*
 * Exports an inbound IMessageHandler for protocol "MarketPlaceResponse"; all behaviour comes from
 * MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.WorkerService.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "MarketPlaceResponse")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class MarketPlaceResponseHandler : MessageHandlerBase
    {

    }
}
