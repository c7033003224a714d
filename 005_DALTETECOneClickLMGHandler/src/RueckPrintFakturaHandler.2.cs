/*
 * Exports an inbound IMessageHandler for protocol "rueck_printfaktura"; all behaviour comes from
 * MessageHandlerBase.
 */
using System.ComponentModel.Composition;
using Dorrinex.WorkerService.MessageGateway.Contract;

namespace DALTETEC.OneClick.LMG.Handler
{
    [ExportMetadata("protocol", "rueck_printfaktura")]
    [ExportMetadata("QueueDirection", "Inbound")]
    [Export(typeof(IMessageHandler))]
    public class RueckPrintFakturaHandler : MessageHandlerBase
    {

    }
}
