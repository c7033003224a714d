/*
 * Handles inbound "Ping" messages by finding the data directory for the message's queue, wrapping
 * the queue properties, description and raw content in an LmgMessageContext, and passing it to
 * LmgMessageProcessor. Errors are logged, not thrown.
 */
using System;
using System.ComponentModel.Composition;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.Implementation;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.Lohn.Lmg.DataAccess;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace DALTETEC.OneClick.Lmg.Ping.Handler
{
    [Export(typeof(IMessageHandler))]
    [ExportMetadata("protocol", "Ping")] // Name of Handler
    [ExportMetadata("QueueDirection", "Inbound")] // Inbound or Outbound Message
    public class PingResultHandler : IMessageHandler
    {
        /// <summary>
        /// Kept as a field so the catch block can log to it. If the path lookup throws, it still
        /// holds an earlier call's value, or null on the first call.
        /// </summary>
        private string _dataPath;

        #region IMessageHandler

        public MessageGatewayCommandLine Configuration { get; set; }

        public void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, byte[] content)
        {
            try
            {
                // The queue id must be a GUID string; otherwise Guid.Parse throws FormatException,
                // which the catch below handles.
                _dataPath = LmgHandlerHelper.GetLohnDataPath(Guid.Parse(queueProperties.GetQueueId()));
                var properties = new DaltetecMessageQueueProperty
                {
                    MessageQueueProperties = queueProperties,
                    LohnDataDir = _dataPath
                };
                var lmgMessageContext = new LmgMessageContext(description, content, properties);
                LmgMessageProcessor.Process(lmgMessageContext);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers never see a failure from this
                // handler.
                LmgHandlerHelper.LogFehler(ex, _dataPath);
            }
        }

        #endregion
    }
}
