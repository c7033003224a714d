/*
 * Decides what to do with an incoming queue message, then dispatches it to the handler for its
 * type. IsMessageKnownInDaltetecLohn only classifies a message as Process, Delete or Unknown,
 * logging and returning Unknown when anything fails. Process creates one handler per call, runs it
 * inside a using block and maps its outcome to Ok, Error or MessageUnknown. Each of the twelve
 * types classified as Process has its own case in Process, so a new message type has to be added
 * to both switches. Ping is special in both: messages from the Akte source are deleted or answered
 * without a handler.
 */
using System;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler;
using DALTETEC.OneClick.Contracts;
using Daltetec.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandler;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;

namespace Daltetec.Lohn.Lmg.DataAccess
{
    using Crosscutting.Logging.Log4NetLogger;
    
    public class LmgMessageProcessor
    {
        /// <summary>
        /// Answer of IsMessageKnownInDaltetecLohn. Unknown covers both unlisted types and any
        /// exception while reading the type.
        /// </summary>
        public enum MessageProcessingMethod
        {
            Process,
            Delete,
            Unknown
        }

        /// <summary>
        /// Answer of Process. Ok and Error reflect the handler outcome, and MessageUnknown comes
        /// only from the default branch.
        /// </summary>
        public enum MessageProcessingResult
        {
            Ok,
            Error,
            MessageUnknown
        }

        /// <summary>
        /// lohnDataDir is used only as the log target; this method never creates handlers or
        /// touches message data.
        /// </summary>
        public static MessageProcessingMethod IsMessageKnownInDaltetecLohn(LmgMessageContext description,string lohnDataDir)
        {
            try
            {
                // GetEnumValue converts the description's type string into MessageType. If that or
                // any later step throws, the catch below logs it and returns Unknown instead of
                // rethrowing.
                switch (description.Description.MessageType.GetEnumValue<MessageType>())
                {
                    case MessageType.LoginInfoUpdated:
                    case MessageType.CpmSyncResponse:
                    case MessageType.LicensesChanged:
                    case MessageType.LicensesStatusChanged:
                    case MessageType.LmgGenericMessage:
                    case MessageType.LmgSocialNetworkAssignmentUpdateRequest:
                    case MessageType.RueckPrintFakturaDocument:
                    case MessageType.DocumentStack:
                    case MessageType.LmgSocialNetworkUpdateOutgoing:
                    case MessageType.InvoiceUpdateRequest:
                    case MessageType.CommunicationEventCreate:
                    case MessageType.DocumentUploaded:
                        return MessageProcessingMethod.Process;

                    case MessageType.Ping:
                        return description.MessageSource == LmgMessageSourceTypes.MessageFromAkteLmg
                            ? MessageProcessingMethod.Delete
                            : MessageProcessingMethod.Process;

                    // Classified as Delete after two log entries, with no handler. Process has no
                    // case for this type, so if it reached Process it would end in the default
                    // branch as MessageUnknown.
                    case MessageType.CpmVersionChangeRequest:
                        LmgHandlerHelper.LogMessage("Die CpmVersionChangeRequest ist nicht für On Premise sondern für OneClick", lohnDataDir);
                        LmgHandlerHelper.LogMessage("Laut Erika Beispiel müssen wir nicht drauf reagieren. -- 11.06.2025", lohnDataDir);
                        return MessageProcessingMethod.Delete;

                    default:
                        return MessageProcessingMethod.Unknown;
                }
            }
            catch ( Exception ex )
            {
                LmgHandlerHelper.LogMessage(ex,lohnDataDir);
                return MessageProcessingMethod.Unknown;
            }
        }

        /// <summary>
        /// Erstellt anhand der in der lmgMessage gespeicherten Daten einen Handler und
        /// ruft dessen HandleMessage-Methode.
        /// Das Ergebnis der Bearbeitung wird weitergegeben.
        /// </summary>
        /// <param name="lmgMessage"></param>
        /// <returns></returns>
        public static MessageProcessingResult Process(LmgMessageContext lmgMessage)
        {
            // Unlike the classification method, nothing here is caught. A failing type conversion,
            // a handler constructor throwing DirectoryNotFoundException for a missing data
            // directory, or an exception inside HandleMessage all propagate to the caller.
            var type = lmgMessage.Description.MessageType.GetEnumValue<MessageType>();
            LmgHandlerHelper.LogMessage("LMG-Verarbeitung für Message-ID " + lmgMessage.Description.MessageId + " wurde gestartet. Message-Typ: " +
                                        type, lmgMessage.MessageQueueProperties.LohnDataDir);

            switch (type)
            {
                // For the two license types and LmgSocialNetworkUpdateOutgoing, the bool from
                // HandleMessage is ignored and the result comes from
                // GetLastError().GetFinalResult().
                case MessageType.LicensesChanged:
                    using (var handler = new LicensesChangeEventHandler(lmgMessage.MessageQueueProperties))
                    {
                        handler.HandleMessage(lmgMessage);
                        return handler.GetLastError().GetFinalResult()
                            ? MessageProcessingResult.Ok
                            : MessageProcessingResult.Error;
                    }
                case MessageType.LicensesStatusChanged:
                    using (var handler = new LicensesStateEventHandler(lmgMessage.MessageQueueProperties))
                    {
                        handler.HandleMessage(lmgMessage);
                        return handler.GetLastError().GetFinalResult()
                            ? MessageProcessingResult.Ok
                            : MessageProcessingResult.Error;
                    }
                case MessageType.LoginInfoUpdated:
                    // This handler also receives the message in its constructor, besides the queue
                    // properties every other handler gets.
                    using (var handler = new LogindocumentMessageHandler(lmgMessage, lmgMessage.MessageQueueProperties))
                        return handler.HandleMessage(lmgMessage)
                            ? MessageProcessingResult.Ok
                            : MessageProcessingResult.Error;

                case MessageType.CpmSyncResponse:
                    using (var handler = new CpmFullSyncRequestHandler(lmgMessage.MessageQueueProperties))
                        return handler.HandleMessage(lmgMessage)
                            ? MessageProcessingResult.Ok
                            : MessageProcessingResult.Error;
                case MessageType.LmgSocialNetworkAssignmentUpdateRequest:
                    using (var handler = new MarketplaceAppMessageHandler(lmgMessage.MessageQueueProperties))
                        return handler.HandleMessage(lmgMessage)
                            ? MessageProcessingResult.Ok
                            : MessageProcessingResult.Error;
                // The only case that logs before and after handling. The result is held in a
                // variable so it can be logged before the using block disposes the handler.
                case MessageType.LmgGenericMessage:
                    using (var handler = new GenericMessageProcessor(lmgMessage.MessageQueueProperties))
                    {
                        LmgHandlerHelper.LogMessage("Msg Handle Gestartet:", 
                            lmgMessage.MessageQueueProperties.LohnDataDir);
                        var result = handler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                        LmgHandlerHelper.LogMessage(string.Format("Msg Handle beendet. result: {0}", result), 
                            lmgMessage.MessageQueueProperties.LohnDataDir);
                        return  result;
                    }
                case MessageType.RueckPrintFakturaDocument:
                {
                    using (var handler = new RueckPrintFakturaMessageHandler(lmgMessage.MessageQueueProperties))
                        return handler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                }
                case MessageType.LmgSocialNetworkUpdateOutgoing:
                    using (var handler = new SocialNetworkMemberUpdateHandler(lmgMessage.MessageQueueProperties))
                    {
                        handler.HandleMessage(lmgMessage);
                        return handler.GetLastError().GetFinalResult()
                            ? MessageProcessingResult.Ok
                            : MessageProcessingResult.Error;
                    }
                case MessageType.InvoiceUpdateRequest:
                    using (var handler = new InvoiceDetailMessageHandler(lmgMessage.MessageQueueProperties))
                        return handler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                
                case MessageType.CommunicationEventCreate:
                    using (var handler = new KommunicationEventHandler(lmgMessage.MessageQueueProperties))
                        return handler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                
                case MessageType.DocumentUploaded:
                    using (var handler = new DocumentUploadEventHandler(lmgMessage.MessageQueueProperties))
                        return handler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                
                case MessageType.DocumentStack:
                    using (var handler = new DocumentStackHandler(lmgMessage.MessageQueueProperties))
                        return handler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;

                case MessageType.Ping:
                    // Mirrors IsMessageKnownInDaltetecLohn: an Akte ping is answered Ok without
                    // creating a handler.
                    if (lmgMessage.MessageSource == LmgMessageSourceTypes.MessageFromAkteLmg)
                    {
                        return MessageProcessingResult.Ok;
                    }
                    using (var handler = new PingMessageHandler(lmgMessage.MessageQueueProperties))
                        return handler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;

                // Any type without a case, including CpmVersionChangeRequest, is logged to the
                // message's LohnDataDir and reported as MessageUnknown without creating a handler.
                default:
                    LmgHandlerHelper.LogMessage("Unbekannter Message-Typ: " + type, 
                        lmgMessage.MessageQueueProperties.LohnDataDir);
                    return MessageProcessingResult.MessageUnknown;
            }
        }
    }
}
