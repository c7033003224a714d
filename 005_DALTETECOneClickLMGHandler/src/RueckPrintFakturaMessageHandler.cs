/*
 * Registers an inbound handler for the rueck_printfaktura protocol that passes each message
 * unchanged to the shared base handling and sends any exception to the LMG error-logging helper.
 */
using System;
using System.ComponentModel.Composition;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.Lohn.Lmg.DataAccess;

namespace DALTETEC.OneClick.LMG.Handler
{
    [Export(typeof(IMessageHandler))]
    [ExportMetadata("QueueDirection", "Inbound")]
    [ExportMetadata("protocol", "rueck_printfaktura")]
    public class RueckPrintFakturaMessageHandler : MessageHandlerBase
    {
        public override void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, byte[] content)
        {
            try
            {
                // All processing of the content bytes happens in MessageHandlerBase; this override
                // only adds the error wrapping around it.
                base.HandleMessage(queueProperties, description, content);
            }
            catch (Exception exc)
            {
                // Every exception is logged in DataPath and rethrown, so the gateway moves the
                // message to FailedIn.
                LmgHandlerHelper.LogFehler(exc, DataPath, true);
            }
        }
    }
}
