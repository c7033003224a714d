/*
 * Reads the message content as a JSON DocumentUploadMsg and creates an upload notification only
 * when its Label equals "Lohn & Gehalt", ignoring case. An empty or different label ends handling
 * without a notification. That is not a failure: the result still comes from GetLastError, which
 * defaults to success.
 */
using Logging = Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using System;
using System.IO;
namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class DocumentUploadEventHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// Unlike the document-stack title, this label is spelled with "&amp;" and spaces; it is
        /// compared with Label ignoring case.
        /// </summary>
        private const string LohnUndGehalt = "Lohn & Gehalt";
        public DocumentUploadEventHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
        }

        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            using (var ms = new System.IO.MemoryStream(lmgMessageContext.Content))
            {
                var appInfo = GenericJsonSerializer.DeserializeItByJsonConvert<DocumentUploadMsg>(ms);
                // An empty label is logged as a warning with the whole message. Other labels
                // return silently below.
                if (string.IsNullOrEmpty(appInfo.Label))
                {
                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Warn(appInfo);
                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Warn("DocumentUploadEventHandler: Label ist leer-->für Daltetec Lohn ist nur 'Lohn & Gehalt' interessant!");
                    return GetLastError().GetHandleResult();
                }

                if (!appInfo.Label.Equals(LohnUndGehalt, StringComparison.CurrentCultureIgnoreCase))
                {
                    return GetLastError().GetHandleResult();
                }

                Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Info(appInfo);
                var id = Guid.NewGuid().ToString();
                // MsgId uses the message's MessageId when one is present and otherwise the new
                // GUID. The payload always gets the GUID, so the two ids differ whenever MessageId
                // is set.
                var d2 = new NotificationDto() { Msg = "Neuer Dokumentenupload", IncommingTimeStamp = DateTime.Now, MsgId = !string.IsNullOrEmpty(lmgMessageContext?.Description?.MessageId) ? lmgMessageContext?.Description?.MessageId : id, NotificationMessage = NotificationMessageTypes.SocialNetworkMsg2DocumentUploadEvent, PayLoad = GetPayLoad("", appInfo, id) };
                CreateNotification(d2);
                return GetLastError().GetHandleResult();
            }
        }

        public override Contracts.ILmgMessageHandleResult GetLastError()
        {
            return this.LastError ?? (this.LastError =
                new MessageHandleResults.SocialNetworkMemberUpdateHandleResult(true,
                    MessageHandleResults.LmgMessageHandleErrorTypes.NoError));
        }
    }
}
