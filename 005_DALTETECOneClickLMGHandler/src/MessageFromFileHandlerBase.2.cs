/*
 * Gives file-based handlers a default that processes nothing: both HandleMessage overloads write
 * the message description and a note that this message type is not handled in DALTETEC-Lohn to the
 * log, then return. The byte content and the file path are never read.
 */
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.Implementation;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace DALTETEC.OneClick.LMG.Handler
{
    public abstract class MessageFromFileHandlerBase : IMessageHandlerFromFile
    {
        /// <summary>
        /// Not assigned in this class; both overloads log to whatever value a derived class has
        /// stored here.
        /// </summary>
        protected string DataPath;
        public void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, byte[] content)
        {
            // No processing and no exception follow, so the message simply ends with these two log
            // lines.
            LmgHandlerHelper.LogMessage(description, DataPath);
            LmgHandlerHelper.LogMessage("Diese Message-Typ: " + description.MessageType + " wird im DALTETEC-Lohn nicht behandelt", DataPath);
        }

        public MessageGatewayCommandLine Configuration { get; set; }
        public void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, string contentFilePath)
        {
            LmgHandlerHelper.LogMessage(description, DataPath);
            LmgHandlerHelper.LogMessage("Diese Message-Typ: " + description.MessageType + " wird im DALTETEC-Lohn nicht behandelt", DataPath);
        }
    }
}
