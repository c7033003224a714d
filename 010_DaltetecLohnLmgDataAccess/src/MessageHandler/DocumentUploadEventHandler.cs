/*
 * Turns a JSON document upload event into a notification when its label is Lohn & Gehalt, compared
 * case-insensitively. An empty label is logged as a warning; other labels are ignored without
 * logging. In both of those cases the stored result is returned and nothing is created.
 */
using System;
using System.IO;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public  class DocumentUploadEventHandler : LmgMessageHandlerBase
    {
        private const string LohnUndGehalt = "Lohn & Gehalt";
        public DocumentUploadEventHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
           
        }
        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            using (MemoryStream ms = new MemoryStream(lmgMessageContext.Content))
            {
                // The whole content is JSON; unlike the document stack path, no prefix is stripped
                // and nothing is unpacked.
                DocumentUploadMsg msg = GenericJsonSerializer.DeserializeItByJsonConvert<DocumentUploadMsg>(ms);
                if (string.IsNullOrEmpty(msg.Label))
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Warn(msg);
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Warn("DocumentUploadEventHandler: Label ist leer-->für Daltetec Lohn ist nur 'Lohn & Gehalt' interessant!");
                    return GetLastError().GetHandleResult();
                }
                if (!msg.Label.Equals(LohnUndGehalt, StringComparison.CurrentCultureIgnoreCase))
                {
                    return GetLastError().GetHandleResult();
                }
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Info(msg);
                // The fresh GUID becomes MsgId only when the message has no MessageId. It is
                // always the id passed to GetPayLoad, even when MsgId uses the message's own id.
                string messageId = Guid.NewGuid().ToString();
                NotificationDto notification = new NotificationDto
                {
                    Msg = "Neuer Dokumentenupload",
                    IncommingTimeStamp = DateTime.Now,
                    MsgId = !string.IsNullOrEmpty(lmgMessageContext?.Description?.MessageId)
                        ? lmgMessageContext?.Description?.MessageId
                        : messageId,
                    NotificationMessage = NotificationMessageTypes.MsgFromLohnDokumentenUpload,
                    PayLoad = GetPayLoad("",msg, messageId)
                };
                CreateNotification(notification);
                return GetLastError().GetHandleResult();
            }
        }
        /// <summary>
        /// Creates and stores a NoError result when none has been set yet.
        /// </summary>
        public override ILmgMessageHandleResult GetLastError()
        {
            return this.LastError ?? (this.LastError =
                new SocialNetworkMemberUpdateHandleResult(true, LmgMessageHandleErrorTypes.NoError));
        }
    }
}
