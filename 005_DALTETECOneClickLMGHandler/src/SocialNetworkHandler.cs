/*
 * Registers a handler for inbound messages of the "SocialNetwork" protocol, with all processing
 * inherited from MessageHandlerBase.
 */
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using System.ComponentModel.Composition;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "SocialNetwork")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class SocialNetworkHandler : MessageHandlerBase
    {
    }
}
