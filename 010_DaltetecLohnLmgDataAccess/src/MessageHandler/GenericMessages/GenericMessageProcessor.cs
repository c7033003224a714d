/*
 * Parses the user-data XML of an incoming generic message and dispatches it by message sub-type to
 * a dedicated handler, returning that handler's success flag. Root tags written in any letter case
 * are first rewritten to lower-case userdataxml, and the text is then deserialized into
 * UserdataXml. An Unknown sub-type is logged and reported as handled, and so is any sub-type
 * without a case, while a parse failure returns false. Handlers that raise notifications receive
 * CreateNotificationlocal, which wraps text, type and payload into a NotificationDto and forwards
 * it to the base CreateNotification.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Cryptography;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandler;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class GenericMessageProcessor : LmgMessageHandlerBase
    {
        protected LmgMessageContext _lmgMessageContext;

        /// <summary>
        /// Holds the result of the last successful parse; the switch and the handlers it creates
        /// read it after HandleMessage sets it.
        /// </summary>
        UserdataXml _userdata;

        /// <summary>
        /// The inline (?i) makes the match case-insensitive, and the trailing &gt; restricts it to
        /// tag endings. For example, &lt;UserDataXml&gt; and &lt;/USERDATAXML&gt; both match, while
        /// an attribute written as userdataxml= does not.
        /// </summary>
        const string Pattern = @"(?i)userdAtaxml>";

        GenericMessageSubType subMsgType;

        public GenericMessageProcessor(DaltetecMessageQueueProperty propertiy) : base(propertiy)
        {
        }

        public override bool HandleMessage(LmgMessageContext message)
        {
            string userDataXml = message.Description.UserDataXml;
            LmgHandlerHelper.LogMessage("UserDataXml " + userDataXml + " wird geparst gestartet.", message.MessageQueueProperties.LohnDataDir);

            try
            {
                var matches = Regex.Matches(userDataXml, Pattern);

                foreach (Match match in matches)
                {
                    //Umwndle von UserdAtaxml=>userdataxml>
                    userDataXml = userDataXml.Replace(match.Value, "userdataxml>");
                }
                // Deserialization relies on the lower-case tags produced by the loop above. Any
                // failure, including a null UserDataXml reaching Regex.Matches, ends in the catch
                // and yields false.
                _userdata = GenericXmlSerializer.DeserializeByString<UserdataXml>(userDataXml);

                // Returning true marks an Unknown sub-type as consumed rather than failed.
                if(_userdata.GetMessageSubType()== GenericMessageSubType.Unknown)
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.MessageErrorLog).Warn("GenericMessage wurde nicht verarbeitet: Undefinierter MessageSubType " + _userdata.MessageSubType);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.MessageErrorLog).Error("Fehler aufgetretten: " + message.Description.UserDataXml + " ");
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.MessageErrorLog).Error("Unbekannte Fehler beim Parsen UserDateXml " + Log4NetLogger.GetLog4NetLogger().SerializerToSting(ex));
                return false;
            }
            LmgHandlerHelper.LogMessage("Geparste UserDataXml " + Log4NetLogger.GetLog4NetLogger().SerializerToSting(_userdata) + "   Message-Typ: " + _userdata.MessageSubType.ToString(), message.MessageQueueProperties.LohnDataDir);
            var handleResult = false;
            // Stored only after parsing has succeeded, so a message that fails to parse never
            // replaces the previous context.
            _lmgMessageContext = message;

            switch (_userdata.GetMessageSubType())
            {
                case GenericMessageSubType.MonatsabschlussAnAL:
                    handleResult = new MonatsabschlussMessageHandler(DataPath, _userdata).HandleGenericMessage(message);
                    break;

                // Requests and answers share one handler, which also receives the description
                // text; it extracts the period for its notification from that text.
                case GenericMessageSubType.SofortmeldungsAnfrageVonLK:
                case GenericMessageSubType.SofortmeldungsAntwortVonLK:
                    handleResult = new SofortmeldungHandler(DataPath, _userdata, message.Description.Description).HandleGenericMessage(message);
                    break;

                case GenericMessageSubType.DrucklaufErgebnis:
                    // Among the cases here, only the print-service handler is disposed after use,
                    // through the using block.
                    using (var handler = new PrintserviceResultHandler(DataPath, _userdata, CreateNotificationlocal))
                    {
                        handleResult = handler.HandleMessage(message);
                    }

                    break;
                case GenericMessageSubType.PuZConfigChange:
                    handleResult = new PuZConfigChangeMessageHandler(DataPath, _userdata.OrganizationId, CreateNotificationlocal).HandleGenericMessage(message);

                    break;
                case GenericMessageSubType.OnlieBankingOnboarded:
                    handleResult = new OnlieBankingOnboardedMessageHandler(DataPath, _userdata.OrganizationId).HandleGenericMessage(message);
                    break;

                case GenericMessageSubType.HybridLohnFullSyncResult:
                    handleResult = new HybridLohnFullSyncResult(DataPath, _userdata, CreateNotificationlocal).HandleGenericMessage(message);
                    break;

                case GenericMessageSubType.PayrollImportResult:
                    handleResult = new PayrollImportResult(DataPath, _userdata, CreateNotificationlocal).HandleGenericMessage(message);
                    break;

                case GenericMessageSubType.ClearingOutMessagePayrollData:
                    handleResult = new ClearingOutMessagePayrollDataHandler(DataPath, _userdata.OrganizationId, CreateNotificationlocal).HandleMessage(message);
                    break;

                case GenericMessageSubType.PuZModulesConfigChange:
                    handleResult = new PuZModulesConfigChangeMessageHandler(DataPath, _userdata.OrganizationId, CreateNotificationlocal).HandleMessage(message);
                    break;

                // A known sub-type without a case here is logged with the same text as the parsed
                // message and treated as handled.
                default:
                    LmgHandlerHelper.LogMessage("Geparste UserDataXml " + Log4NetLogger.GetLog4NetLogger().SerializerToSting(_userdata) + "   Message-Typ: " + _userdata.MessageSubType.ToString(), message.MessageQueueProperties.LohnDataDir);
                    handleResult = true;
                    break;
            }

            return handleResult;
        }

        /// <summary>
        /// The default arguments let handlers pass only the text: the type then defaults to
        /// MonatsabschlussMessage, and a null payload becomes an empty list. Each call stamps the
        /// local time and a fresh dashed Guid as MsgId.
        /// </summary>
        private bool CreateNotificationlocal(string msg, NotificationMessageTypes msgType = NotificationMessageTypes.MonatsabschlussMessage, List<SerializableKeyValuePair> payLoad = null)
        {
            var notificationDto = new NotificationDto { Msg = msg, IncommingTimeStamp = DateTime.Now, MsgId = Guid.NewGuid().ToString("D"), NotificationMessage = msgType, PayLoad = payLoad == null ? new List<SerializableKeyValuePair>() : payLoad };
            return CreateNotification(notificationDto);
        }
    }
}
