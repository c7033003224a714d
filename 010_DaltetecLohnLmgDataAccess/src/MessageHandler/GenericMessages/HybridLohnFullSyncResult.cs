/*
 * Handles a full-sync result message for the hybrid payroll. It reads the content as a protobuf
 * sync result, logs that result together with the stored user data, and reports the outcome
 * through the notification callback. The callback receives "FullSync: " followed by "Erfolgreich"
 * or "Fehlgeschlagen", the HybridLohn full-sync message type, and a key/value list. The list holds
 * the organization id, the original message id, a combined payload text and the numeric result.
 */
using System.Collections.Generic;
using System.IO;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using DALTETEC.OneClick.HybridLohn;
using HybridLohn = DALTETEC.OneClick.HybridLohn.HybridLohn;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages
{
    public class HybridLohnFullSyncResult : GenericMessageHandlerBase
    {
        private readonly string lohnDataDir;
        private readonly NotificationCallBackHandler _notificationCallBackHandler;
        private readonly UserdataXml _userdataXml;
        public HybridLohnFullSyncResult(string lohnDataDirectory,UserdataXml userdataXml, NotificationCallBackHandler notificationCallBack) :base(lohnDataDirectory)
        {
            lohnDataDir = lohnDataDirectory;
            _userdataXml = userdataXml;
            _notificationCallBackHandler = notificationCallBack;
        }

        /// <summary>
        /// Returns true once the callback has run. Exceptions from deserialization, logging or the
        /// callback are not caught here and reach the caller.
        /// </summary>
        public virtual bool HandleGenericMessage(LmgMessageContext message)
        {
            using (var stream = new MemoryStream(message.Content))
            {
                var fullSyncResult = ProtoBufSerializer.GetResult(stream);
                // Both objects are serialized to text once; the texts are reused for logging, and
                // the result text also goes into the Payload entry.
                var fullSyncResultSerialized = Log4NetLogger.GetLog4NetLogger(LogFileTypes.LohnMessaging).SerializerToSting(fullSyncResult);
                var userDataXmlSerialized= Log4NetLogger.GetLog4NetLogger(LogFileTypes.LohnMessaging).SerializerToSting(_userdataXml);
                LmgHandlerHelper.LogMessage(fullSyncResultSerialized,lohnDataDir, true);
                LmgHandlerHelper.LogMessage(userDataXmlSerialized,lohnDataDir, true);

                //Construct NTFY-list
                var userDtaXmlContent = new List<SerializableKeyValuePair>
                {
                    new SerializableKeyValuePair("OrgId", _userdataXml.OrganizationId.ToString()),
                    new SerializableKeyValuePair("OriginalMessageId", fullSyncResult.OriginalMessageId.ToString()),
                    new SerializableKeyValuePair("OrgId", _userdataXml.OrganizationId.ToString()),
                    new SerializableKeyValuePair("Payload", string.Format("userDataXml: {0} ProtoBuf:{1}", _userdataXml, fullSyncResultSerialized)),
                    new SerializableKeyValuePair("FullSync_Result", ((int)fullSyncResult.Result).ToString())
                };


                LmgHandlerHelper.LogMessage(fullSyncResultSerialized,lohnDataDir, true);

                // Only SyncResult.Success counts as success; every other enum value is reported as
                // "Fehlgeschlagen".
                var handlingResult = fullSyncResult.Result == HybridLohn.SyncResult.Success ? "Erfolgreich" : "Fehlgeschlagen";
                // FullSync_Result in the list carries the result as its integer value, so
                // receivers can tell apart the failure kinds that the text merges into one word.
                _notificationCallBackHandler.Invoke("FullSync: "+handlingResult, NotificationMessageTypes.MobilePushReceiveHybridLohnFullSyncResult, userDtaXmlContent);
            }
            return true;
        }
    }
}
