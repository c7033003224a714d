/*
 * Registers a handler for inbound messages of the "rueck_socialnetwork" protocol, with all
 * processing inherited from MessageHandlerBase.
 */
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using System.ComponentModel.Composition;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "rueck_socialnetwork")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class RueckSocialNetworkHandler : MessageHandlerBase
    {
    }
}
