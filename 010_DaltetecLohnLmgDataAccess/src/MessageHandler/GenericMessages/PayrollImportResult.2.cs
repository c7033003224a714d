/*
 * Handles an import result message without reading its content: the userdata object given at
 * construction is serialized, logged through LmgHandlerHelper into the data directory, and a fixed
 * success notification is sent to the callback, tagged with that userdata's organization ID. The
 * method returns true whenever no exception is thrown.
 */
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using System;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;
using System.Collections.Generic;
using DALTETEC.OneClick.DataAccess.ISAM;
using System.Linq;
using Dorrinex.Service.MessageGateway.Contract;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler.GenericMessages
{
    /// <summary>
    /// Meldung: Import from LMG nach dem Kauf
    /// </summary>
    public class PayrollImportResult : GenericMessageHandlerBase
    {
        private readonly Guid _orgId;
        private readonly string lohnDataDir;
        private readonly NotificationCallBackHandler _notificationCallBackHandler;
        /// <summary>
        /// Supplies both the logged text and the "OrgId" value of the notification.
        /// </summary>
        private readonly UserdataXml _userdateXml;
        public PayrollImportResult(string lohnDataDirectory, UserdataXml userdataXml, NotificationCallBackHandler notificationCallBack)
            : base(lohnDataDirectory)
        {
            this.lohnDataDir = lohnDataDirectory;
            this._userdateXml = userdataXml;
            this._notificationCallBackHandler = notificationCallBack;
        }
        /// <summary>
        /// Handles the message.
        /// </summary>
        /// <param name="message">PayrollImport Result</param>
        /// <returns>always true.</returns>
        public virtual bool HandleGenericMessage(LmgMessageContext message)
        {
            // The logged text comes from the constructor's userdata, not from message.Content.
            var strMessage = Log4NetLogger.GetLog4NetLogger(LogFileTypes.Daltetec).SerializerToSting(_userdateXml);
            var dic = new List<SerializableKeyValuePair> { new SerializableKeyValuePair("OrgId", this._userdateXml.OrganizationId.ToString()) };
            LmgHandlerHelper.LogMessage(strMessage, this.lohnDataDir);
            // The notification text is constant, whatever the incoming message holds.
            _notificationCallBackHandler("Kauf von AN/AG-Service ist Erfolgreich!", NotificationMessageTypes.DatenimportOCAGAN, dic);
            return true;
        }
    }
}
