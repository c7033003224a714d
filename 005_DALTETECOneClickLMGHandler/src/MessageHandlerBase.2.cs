/*
 * Runs each queue message through LmgMessageProcessor and logs the result into the Lohn data
 * directory tied to the queue. The byte-array overload builds an LmgMessageContext, asks whether
 * the type is known, to be deleted or unknown, and then processes, drops or only logs it. The
 * file-path overload reads the file and delegates to it.
 */
using System;
using System.IO;
using Dorrinex.Service.MessageGateway.Contract;
using Dorrinex.WorkerService.Implementation;
using Dorrinex.WorkerService.MessageGateway.Contract;
using Daltetec.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using Daltetec.Lohn.Lmg.DataAccess;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace DALTETEC.OneClick.LMG.Handler
{
    public abstract class MessageHandlerBase : IMessageHandlerFromFile
    {
        protected string DataPath;
        public virtual void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, byte[] content)
        {
            // Becomes true only on a Success result or an intended delete; the finally block
            // reports from this flag.
            var isResultToLmgCall = false;
            // The queue id must parse as a Guid; this runs before the try block, so a bad id
            // throws without error or outcome logging.
            DataPath = LmgHandlerHelper.GetLohnDataPath(Guid.Parse(queueProperties.GetQueueId()));


            var messageTypeName = description.MessageType.GetEnumValue<MessageType>();
            try
            {

                var messageQueueProperty = new DaltetecMessageQueueProperty
                {
                    MessageQueueProperties = queueProperties,
                    LohnDataDir = DataPath
                };
                var context = new LmgMessageContext(description, content, messageQueueProperty);

                var method = LmgMessageProcessor.IsMessageKnownInDaltetecLohn(context, DataPath);
                switch (method)
                {
                    case LmgMessageProcessor.MessageProcessingMethod.Known:
                        // Any result other than Success becomes an InvalidOperationException,
                        // which the catch block logs and rethrows to the caller.
                        isResultToLmgCall = LmgMessageProcessor.Process(context) ==
                                            LmgMessageProcessor.MessageProcessingResult.Success;
                        if (!isResultToLmgCall)
                            throw new InvalidOperationException("Message Typ: " + messageTypeName + ", id: " + description.MessageId + " wurde nicht erfolgreich verarbeitet.");
                        break;
                    // The message is logged and counted as handled without being processed.
                    case LmgMessageProcessor.MessageProcessingMethod.Delete:
                        LmgHandlerHelper.LogMessage("Diese Message-Typ " + messageTypeName + " wird einfach gelöscht.", DataPath);
                        isResultToLmgCall = true;
                        break;
                    // Only logged: no exception follows, so the call returns normally while the
                    // finally line reports failure.
                    case LmgMessageProcessor.MessageProcessingMethod.UnKnown:
                        LmgHandlerHelper.LogMessage("Unbekannter Message-Typ: " + messageTypeName, DataPath);
                        break;
                }
            }
            catch (Exception e)
            {

                LmgHandlerHelper.LogFehler(e, DataPath);
                throw;
            }
            finally
            {

                LmgHandlerHelper.LogMessage(
                    !isResultToLmgCall
                        ? $"Message Typ: {messageTypeName}, id: {description.MessageId} wurde nicht korrekt verarbeitet!"
                        : $"Message Typ: {messageTypeName}, id: {description.MessageId} wurde korrekt verarbeitet!",
                    DataPath);
            }
        }

        public MessageGatewayCommandLine Configuration { get; set; }
        public void HandleMessage(MessageQueueProperties queueProperties, MessageDescription description, string contentFilePath)
        {
            // Reads the whole file into memory; a missing file throws before DataPath is set, so
            // nothing is logged.
            HandleMessage(queueProperties, description, File.ReadAllBytes(contentFilePath));
        }
    }
}
