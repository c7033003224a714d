/*
 * Parses the message header's UserDataXml into UserdataXml after giving the tag name one fixed
 * letter case. It then picks a handler by the parsed sub-type and returns that handler's result. A
 * parse error returns false, while an undefined or unlisted sub-type returns true, so the message
 * counts as handled. Handlers that raise notifications receive CreateNotificationlocal, which
 * wraps text, type and payload into a NotificationDto and passes it to the base
 * CreateNotification.
 */
using System;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandler;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using Dorrinex.Service.MessageGateway.Contract;
using System.Text.RegularExpressions;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class GenericMessageProcessor : LmgMessageHandlerBase
    {
        /// <summary>
        /// Set only after a successful parse and just before dispatch, so it holds the last message
        /// this instance dispatched.
        /// </summary>
        protected LmgMessageContext _lmgMessageContext;
        /// <summary>
        /// Replaced on every call and read again by the switch below.
        /// </summary>
        private UserdataXml _userdata;
        /// <summary>
        /// Matches the tag name followed by '&gt;' in any letter case, for example
        /// "&lt;UserDataXml&gt;" or "&lt;/USERDATAXML&gt;", so both the opening and the closing tag
        /// are caught.
        /// </summary>
        private const string Pattern = "(?i)userdAtaxml>";
        private GenericMessageSubType subMsgType;

        public GenericMessageProcessor(DaltetecMessageQueueProperty propertiy) : base(propertiy)
        {
        }

        public override bool HandleMessage(LmgMessageContext message)
        {
            var normalizedUserDataXml = message.Description.UserDataXml;

            LmgHandlerHelper.LogMessage($@"UserDataXml {normalizedUserDataXml} wird geparst gestartet.", message.MessageQueueProperties.LohnDataDir);
            try
            {

                //Hack da dorrinex UserDataXml hat nicht die declaration Entitäten mautomatisch zuubersetzen
                foreach (Match match in Regex.Matches(normalizedUserDataXml, Pattern))
                {
                    // Replace changes every occurrence of the matched text at once, so later
                    // matches with the same text find nothing left to change. Afterwards the tag
                    // is always written "userdataxml>".
                    normalizedUserDataXml = normalizedUserDataXml.Replace(match.Value, "userdataxml>");
                }

                _userdata = GenericXmlSerializer.DeserializeByString<UserdataXml>(normalizedUserDataXml);
                if (_userdata.GetMessageSubType() == GenericMessageSubType.undefiniert)
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.LmgHandler).Warn($"GenericMessage wurde nicht verarbeitet: Undefinierter MessageSubType {_userdata.MessageSubType}");
                    // Returns true so the message counts as processed, even though no handler acts
                    // on it.
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.LmgHandler).Error("Fehler aufgetretten: " + message.Description.UserDataXml + " ");
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.LmgHandler).Error("Unbekannte Fehler beim Parsen UserDateXml " + Log4NetLogger.GetLog4NetLogger(LogFileTypes.Debug).SerializerToSting(ex));
                // Both the raw UserDataXml and the serialized exception are logged before false is
                // returned.
                return false;
            }

            LmgHandlerHelper.LogMessage($@"Geparste UserDataXml {Log4NetLogger.GetLog4NetLogger(LogFileTypes.Debug).SerializerToSting(_userdata)}   Message-Typ: {_userdata.MessageSubType}", message.MessageQueueProperties.LohnDataDir);

            var ret = false;
            _lmgMessageContext = message;
            // Each sub-type gets its own handler built from DataPath. Most receive only
            // OrganizationId, while sofortmeldung and sofortabmeldung share SofortmeldungHandler,
            // which also gets the whole userdata and the message's Description text.
            switch (_userdata.GetMessageSubType())
            {

                case GenericMessageSubType.monatsabschlussmeldung:
                    ret = new MonatsabschlussMessageHandler(DataPath, _userdata.OrganizationId).HandleGenericMessage(message);
                    break;

                case GenericMessageSubType.sofortmeldung:
                case GenericMessageSubType.sofortabmeldung:
                    ret = new SofortmeldungHandler(DataPath, _userdata, message.Description.Description).HandleGenericMessage(message); 
                    break;

                case GenericMessageSubType.printServiceResult:

                    // The print-service handler is disposed as soon as it has handled the message.
                    using (var psrh = new PrintserviceResultHandler(DataPath, _userdata, CreateNotificationlocal))
                    {
                        ret = psrh.HandleMessage(message);
                    }
                    break;


                case GenericMessageSubType.puzConfigChangedMessage:
                    ret = new PuZConfigChangeMessageHandler(DataPath, _userdata.OrganizationId,
                        CreateNotificationlocal).HandleGenericMessage(message);
                    break;
                case GenericMessageSubType.onlineBankingOnboardedMessage:
                    ret = new OnlieBankingOnboardedMessageHandler(DataPath, _userdata.OrganizationId)
                        .HandleGenericMessage(message);
                    break;
                case GenericMessageSubType.HybirdLohnFullReSyncResultMsg:
                    ret = new HybridLohnFullSyncResult(DataPath, _userdata.OrganizationId, CreateNotificationlocal)
                        .HandleGenericMessage(message);
                    break;
                case GenericMessageSubType.PayrollImportResult:
                    ret = new PayrollImportResult(DataPath, _userdata, CreateNotificationlocal).HandleGenericMessage(
                        message);
                    break;
                // Sub-types without a case are logged and treated as handled.
                default:
                    LmgHandlerHelper.LogMessage($@"Geparste UserDataXml " + Log4NetLogger.GetLog4NetLogger(LogFileTypes.Debug).SerializerToSting(_userdata) + $"   Message-Typ: {_userdata.MessageSubType.ToString()}", message.MessageQueueProperties.LohnDataDir);
                    ret = true;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Each call gets a fresh GUID as MsgId and the current time, and a null payload becomes an
        /// empty list. Returns whatever the base CreateNotification returns.
        /// </summary>
        private bool CreateNotificationlocal(string msg, DALTETEC.OneClick.Contracts.Lohn.Scheduler.NotificationMessageTypes msgType = DALTETEC.OneClick.Contracts.Lohn.Scheduler.NotificationMessageTypes.Message, System.Collections.Generic.List<DALTETEC.OneClick.Contracts.ResourcesObjects.SerializableKeyValuePair> payLoad = null)
        {

            var notify = new DALTETEC.OneClick.Contracts.Lohn.Scheduler.NotificationDto() { Msg = msg, IncommingTimeStamp = DateTime.Now, MsgId = Guid.NewGuid().ToString("D"), NotificationMessage = msgType, PayLoad = payLoad == null ? new System.Collections.Generic.List<DALTETEC.OneClick.Contracts.ResourcesObjects.SerializableKeyValuePair>() : payLoad };
            return CreateNotification(notify);
        }
    }
}
