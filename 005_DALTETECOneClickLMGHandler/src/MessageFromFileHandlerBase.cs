/*
 * Accepts messages as bytes or as a file path and only logs their description plus a note that
 * this message type is not handled. Neither overload reads the content or throws on its own.
 */
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.Implementation;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.Lohn.Lmg.DataAccess;

namespace DALTETEC.OneClick.LMG.Handler
{
    public abstract class MessageFromFileHandlerBase : IMessageHandlerFromFile, IMessageHandler
    {
        /// <summary>
        /// ausgelagerter Lohn-Datenpfad
        /// </summary>
        protected string DataPath;

        public void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, byte[] content)
        {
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
