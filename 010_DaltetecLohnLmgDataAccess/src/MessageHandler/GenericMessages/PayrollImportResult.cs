/*
 * Turns a payroll import result message into a fixed mobile-push notification. The message content
 * is not read. The handler logs the serialized user data from its constructor, then invokes the
 * callback with a fixed success text, the MobilePushReceiveCoinAndExitPolitics type and a list
 * holding only the OrgId.
 */
using System;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using System.Collections.Generic;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages
{
    public class PayrollImportResult : GenericMessageHandlerBase
    {
        private readonly Guid _orgId;
        private readonly string lohnDataDir;
        private readonly NotificationCallBackHandler _notificationCallBackHandler;
        private readonly UserdataXml _userdataXml;

        public PayrollImportResult(string lohnDataDirectory,UserdataXml userdataXml,NotificationCallBackHandler notificationCallBack)
            :base(lohnDataDirectory)
        {
            lohnDataDir = lohnDataDirectory;
            _userdataXml = userdataXml;
            _notificationCallBackHandler = notificationCallBack;
        }
        /// <summary>
        /// Always returns true unless logging or the callback throws, in which case the exception
        /// reaches the caller.
        /// </summary>
        public virtual bool HandleGenericMessage(LmgMessageContext message)
        {
            var log = Log4NetLogger.GetLog4NetLogger(LogFileTypes.LohnMessaging);
            var userDataText = log.SerializerToSting(_userdataXml);
            var userDtaXmlContent = new List<SerializableKeyValuePair>
            {
                new SerializableKeyValuePair("OrgId", _userdataXml.OrganizationId.ToString()),
            };
            // The user data is logged before the callback, so it is recorded even if the callback
            // fails.
            LmgHandlerHelper.LogMessage(userDataText,lohnDataDir, true);
            _notificationCallBackHandler.Invoke("Kauf von AN/AG-Service ist Erfolgreich!",NotificationMessageTypes.MobilePushReceiveCoinAndExitPolitics, userDtaXmlContent);
            return true;
        }
    }
}
