/*
 * Classifies and dispatches LMG messages for Daltetec Lohn by message type.
 * IsMessageKnownInDaltetecLohn sorts a message into process, delete or unknown, logging and
 * absorbing any exception. Process creates the matching handler for one message, runs it and maps
 * its outcome to Ok, Error or MessageUnknown. Both methods parse the same type string from the
 * message description, and both treat a ping from the Akte LMG source specially. Log entries go to
 * the Lohn data directory that is passed in or taken from the message's queue properties.
 */
using System;
using Daltetec.OneClick.Contracts.Extensions;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandler;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;

namespace Daltetec.Lohn.Lmg.DataAccess
{
    /// <summary>
    /// Holds no state; every member is static and each call works only with the message it
    /// receives.
    /// </summary>
    public class LmgMessageProcessor
    {
        /// <summary>
        /// Decision returned by IsMessageKnownInDaltetecLohn: handle the message, drop it without
        /// handling it, or report the type as not recognized.
        /// </summary>
        public enum MessageProcessingMethod
        {
            Process, 
            Delete,
            Unknown
        }

        /// <summary>
        /// Outcome of Process: MessageUnknown only for types without a handler case, and Error when
        /// a handler reports failure.
        /// </summary>
        public enum MessageProcessingResult
        {
            Ok,
            Error,
            MessageUnknown
        }


        /// <summary>
        /// Classifies by message type alone, without creating a handler or reading the content.
        /// </summary>
        public static MessageProcessingMethod IsMessageKnownInDaltetecLohn(LmgMessageContext description, string lohnDataDir)
        {
            try
            {
                // If the type string cannot be converted and the conversion throws, the catch
                // below logs the exception and reports Unknown.
                switch (description.Description.MessageType.GetEnumValue<MessageType>())
                {
                    case MessageType.CpmFullSyncRequest:
                    case MessageType.LicenseChange:
                    case MessageType.LicensesStateChange:
                    case MessageType.LogindocumentRequest:
                    case MessageType.SocialNetworkMemberUpdate:
                    case MessageType.GenericReport:
                    case MessageType.GenericResponse:
                    case MessageType.InvoicePrintRequest:
                    case MessageType.InvoiceDetail:
                    case MessageType.CommunicationEvent:
                    case MessageType.DocumentUploadEvent:
                    case MessageType.DocumentStack:
                    case MessageType.MarketplaceApp:

                        // Each of these thirteen types has a matching handler case in Process.
                        return MessageProcessingMethod.Process;
                    case MessageType.PingRequest:
                        // Pings from the Akte LMG source are dropped; pings from any other source
                        // are passed on to PingMessageHandler in Process.
                        return description.MessageSource == LmgMessageSourceTypes.MessageFromAkteLmg ? MessageProcessingMethod.Delete : MessageProcessingMethod.Process;
                    case MessageType.CpmFullSyncResponse:
                        // Full-sync responses are only removed and never handled.
                        return MessageProcessingMethod.Delete;
                    case MessageType.CpmVersionChangeRequest:
                        // Logged and deleted: the on-premise installation does not act on this
                        // request.
                        LmgHandlerHelper.LogMessage("Die CpmVersionChangeRequest ist nicht für OnPremise sondern für DORRINEX Online", lohnDataDir);
                        LmgHandlerHelper.LogMessage("Laut Jan Beispiel müssen wir nicht drauf reagieren. -- 11.06.2025", lohnDataDir);
                        return MessageProcessingMethod.Delete;
                    // Logged and deleted because Lohn does not evaluate these organization master
                    // data updates.
                    case MessageType.OrganizationDetailsUpdate:
                        LmgHandlerHelper.LogMessage("Die OrganizationDetailsUpdate betrifft nur die Organisationsstammdaten im Portal und wird in DALTETEC-Lohn nicht ausgewertet.", lohnDataDir);
                        return MessageProcessingMethod.Delete;
                    default:
                        // Unbekannter Message-Typ
                        return MessageProcessingMethod.Unknown;
                }
            }
            catch (Exception e)
            {
                // Any exception from the conversion or from logging in the cases above is logged
                // with the data directory and reported as Unknown instead of being passed on.
                LmgHandlerHelper.LogMessage(e, lohnDataDir);
                return MessageProcessingMethod.Unknown;
            }

        }

        /// <summary>
        /// Unlike IsMessageKnownInDaltetecLohn there is no try/catch, so exceptions from type parsing
        /// or from a handler reach the caller. Each handler is created for one message and disposed
        /// right after.
        /// </summary>
        public static MessageProcessingResult Process(LmgMessageContext lmgMessage)
        {
            MessageProcessingResult retValue;
            // Parsed once and reused for logging and dispatch; if parsing fails, the exception
            // leaves the method before anything is logged.
            var messageType = lmgMessage.Description.MessageType.GetEnumValue<MessageType>();

            // The start entry goes to the data directory in the message's queue properties, the
            // same properties every handler below is built from.
            LmgHandlerHelper.LogMessage("LMG-Verarbeitung für Message-ID " + lmgMessage.Description.MessageId +
                                  " wurde gestartet. Message-Typ: " + messageType, lmgMessage.MessageQueueProperties.LohnDataDir);

            switch (messageType)
            {
                case MessageType.LicenseChange:
                {
                    // For this type the flag from HandleMessage is ignored, and the outcome comes
                    // from GetLastError().GetFinalResult() on the handler.
                    using (var licenseHandler = new LicensesChangeEventHandler(lmgMessage.MessageQueueProperties))
                    {
                        licenseHandler.HandleMessage(lmgMessage);
                        retValue = licenseHandler.GetLastError().GetFinalResult() ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }

                    break;
                }


                case MessageType.LicensesStateChange:
                {
                    // Same pattern as LicenseChange: the outcome is read through GetLastError
                    // rather than from the returned flag.
                    using (var licensesStateChangeHandler = new LicensesStateEventHandler(lmgMessage.MessageQueueProperties))
                    {
                        licensesStateChangeHandler.HandleMessage(lmgMessage);
                        retValue = licensesStateChangeHandler.GetLastError().GetFinalResult() ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }

                    break;
                }
                case MessageType.LogindocumentRequest:
                {
                    // Besides the queue properties, this handler also receives the whole message
                    // in its constructor.
                    using (var logindocumentRequestHandler = new LogindocumentMessageHandler(lmgMessage, lmgMessage.MessageQueueProperties))
                    {
                        retValue = logindocumentRequestHandler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }
                    break;
                }
                case MessageType.CpmFullSyncRequest:
                {
                    // The outcome is the flag HandleMessage returns: true becomes Ok and false
                    // becomes Error.
                    using (var cpmSyncRequestHandler = new CpmFullSyncRequestHandler(lmgMessage.MessageQueueProperties))
                    {
                        retValue = cpmSyncRequestHandler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }
                    break;
                }
                case MessageType.MarketplaceApp:
                {
                    // MarketplaceApp messages use the same mapping from the returned flag.
                    using (var cpmSyncRequestHandler = new MarketplaceAppMessageHandler(lmgMessage.MessageQueueProperties))
                    {
                        retValue = cpmSyncRequestHandler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }
                    break;
                }
                // Both generic message types share one processor, and its result is logged before
                // it is returned.
                case MessageType.GenericReport:
                   case MessageType.GenericResponse:
                {
                    using (var genericMessageProcessor = new GenericMessageProcessor(lmgMessage.MessageQueueProperties))
                    {
                        LmgHandlerHelper.LogMessage("Msg Handle Gestartet:", lmgMessage.MessageQueueProperties.LohnDataDir);
                        var result = genericMessageProcessor.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                        LmgHandlerHelper.LogMessage($"Msg Handle beendet. result: {result}", lmgMessage.MessageQueueProperties.LohnDataDir);
                        retValue = result;
                    }
                    break;
                }
                case MessageType.InvoicePrintRequest:
                {
                    // Invoice print requests go to RueckPrintFakturaMessageHandler and are mapped
                    // from its returned flag.
                    using (var invoicePrintRequestHandler = new RueckPrintFakturaMessageHandler(lmgMessage.MessageQueueProperties))
                    {
                        retValue = invoicePrintRequestHandler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }
                    break;
                }

                case MessageType.SocialNetworkMemberUpdate:
                {
                    // As in the license cases, the result comes from GetLastError after
                    // HandleMessage, not from its return value.
                    using (var handler = new SocialNetworkMemberUpdateHandler(lmgMessage.MessageQueueProperties))
                    {
                        handler.HandleMessage(lmgMessage);
                        retValue = handler.GetLastError().GetFinalResult() ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }
                    break;
                }
                case MessageType.InvoiceDetail:
                {
                    // Invoice detail messages are mapped from the flag their handler returns.
                    using (var invoiceDetailGetRequestHandler = new InvoiceDetailMessageHandler(lmgMessage.MessageQueueProperties))
                    {
                        retValue = invoiceDetailGetRequestHandler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }
                    break;
                }

                case MessageType.CommunicationEvent:
                {
                    // Communication events, document uploads and document stacks each get their
                    // own handler, and each is mapped from the returned flag.
                    using (var eventHadler = new KommunicationEventHandler(lmgMessage.MessageQueueProperties))
                    {
                        retValue = eventHadler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }

                    break;
                }

                case MessageType.DocumentUploadEvent:
                {
                    using (var eventHadler = new DocumentUploadEventHandler(lmgMessage.MessageQueueProperties))
                    {
                        retValue = eventHadler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }
                    break;
                }
                case MessageType.DocumentStack:
                {
                    using (var eventHadler = new DocumentStackHandler(lmgMessage.MessageQueueProperties))
                    {
                        retValue = eventHadler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }

                    break;
                }

                case MessageType.PingRequest:
                {
                    // Same source check as in IsMessageKnownInDaltetecLohn. Such pings count as
                    // handled, and no handler is created.
                    if (lmgMessage.MessageSource == LmgMessageSourceTypes.MessageFromAkteLmg)
                        return MessageProcessingResult.Ok;

                    // Pings from any other source are handled by a PingMessageHandler.
                    using (var pingRequestHandler = new PingMessageHandler(lmgMessage.MessageQueueProperties))
                    {
                        retValue = pingRequestHandler.HandleMessage(lmgMessage) ? MessageProcessingResult.Ok : MessageProcessingResult.Error;
                    }

                    break;
                }

                // Types that IsMessageKnownInDaltetecLohn marks for deletion, such as
                // CpmFullSyncResponse, also end here if Process is called for them.
                default:

                    // The type is logged and MessageUnknown is returned directly, so no handler is
                    // created or disposed.
                    LmgHandlerHelper.LogMessage("Unbekannter Message-Typ: " + messageType, lmgMessage.MessageQueueProperties.LohnDataDir);
                    return MessageProcessingResult.MessageUnknown;
            }


            // Reached only after a handler case has assigned retValue; the ping shortcut and the
            // default case return earlier.
            return retValue;
        }

    }
}
