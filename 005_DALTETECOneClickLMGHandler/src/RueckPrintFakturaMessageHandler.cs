using System;
using System.ComponentModel.Composition;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace DALTETEC.OneClick.LMG.Handler
{
    /// <summary>
    /// MEF discovers this handler by its export and routes inbound messages with protocol
    /// "rueck_printfaktura" to it.
    /// </summary>
    [Export(typeof(IMessageHandler))]
    [ExportMetadata("QueueDirection", "Inbound")]
    [ExportMetadata("protocol", "rueck_printfaktura")]
    public class RueckPrintFakturaMessageHandler : MessageHandlerBase
    {
        public override void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, byte[] content)
        {
            try
            {
                Handle(queueProperties, description, content);
            }
            catch (Exception exc)
            {
                // Every exception is logged and swallowed, so the gateway never sees a failure for
                // this message; only the log in DataPath records it.
                LmgHandlerHelper.LogFehler(exc, DataPath, true);
            }
        }
    }
}
