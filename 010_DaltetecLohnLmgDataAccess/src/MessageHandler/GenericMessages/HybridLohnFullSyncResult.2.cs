/*
 * Handles a sync result message: the binary content is deserialized into a result object, which is
 * logged as serialized text both to the log4net log and through LmgHandlerHelper into the data
 * directory. A notification carrying the result and error text is then passed to the callback,
 * tagged with the organization ID given at construction. The method returns true whenever no
 * exception is thrown.
 */
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using System;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;
using System.Collections.Generic;
using DALTETEC.OneClick.DataAccess.ISAM;
using Dorrinex.Service.MessageGateway.Contract;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages
{
    using System.IO;
    using DALTETEC.OneClick.HybridLohn;

    using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

    /// <summary>
    /// Meldung: Importieren der  Organisation und alle  User-Daten into OCLS für online-Banking oder Lohn online
    /// </summary>
    public class HybridLohnFullSyncResult : GenericMessageHandlerBase
    {
        /// <summary>
        /// Used only as the "OrgId" value attached to the notification.
        /// </summary>
        private readonly Guid _orgId;
        private readonly string lohnDataDir;
        private readonly NotificationCallBackHandler _notificationCallBackHandler;
        public HybridLohnFullSyncResult(string lohnDataDirectory, Guid orgId, NotificationCallBackHandler notificationCallBack)
            : base(lohnDataDirectory)
        {
            this.lohnDataDir = lohnDataDirectory;
            this._orgId = orgId;
            this._notificationCallBackHandler = notificationCallBack;
        }
        /// <summary>
        /// Handles the message.
        /// </summary>
        /// <param name="message">HybridLohnFullSync Result</param>
        /// <returns>always true.</returns>
        public virtual bool HandleGenericMessage(LmgMessageContext message)
        {
            using (var ms = new MemoryStream(message.Content))
            {
                // The whole message content is read through ProtoBufSerializer.GetResult; the
                // object's Result and ErrorText feed the notification text.
                var reqObj = ProtoBufSerializer.GetResult(ms);
                var reqMsgStr = Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).SerializerToSting(reqObj);
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).Info(reqMsgStr);
                // The key-value list lets the notification receiver link the message to the
                // organization.
                var dic = new List<SerializableKeyValuePair> { new SerializableKeyValuePair("OrgId", this._orgId.ToString()) };
                LmgHandlerHelper.LogMessage(reqMsgStr, this.lohnDataDir);
                // With an empty ErrorText the text ends in "-->" directly after the result value.
                var strNotification = $@"HybridLohnSyncResult-->{reqObj.Result}-->{reqObj.ErrorText}";
                _notificationCallBackHandler(strNotification, NotificationMessageTypes.HybriDatenImport, dic);
            }

            return true;
        }
    }
}
