/*
 * Exports an inbound IMessageHandler for protocol "rueck_socialnetwork"; all behaviour comes from
 * MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.WorkerService.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "rueck_socialnetwork")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class RueckSocialNetworkHandler : MessageHandlerBase
    {

    }
}
