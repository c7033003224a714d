/*
 * Turns a communication event into a notification when its author is a client postmaster or a
 * portal user. The content is unpacked and the first XML file found is deserialized into a
 * CommunicationEvent. For accepted author types, a notification with a payload from GetPayLoad is
 * created; other author types are only logged. GetLastError is not overridden here, so the
 * returned value comes from the base class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class KommunicationEventHandler : LmgMessageHandlerBase
    {
        public KommunicationEventHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {

        }
        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            var pathName = UnzipMessageContent(lmgMessageContext);
            // Only the first XML file returned by SearchFiles is read.
            var fileEntry = DirectoryHelper.SearchFiles(pathName, new List<string> { "*.xml" }).FirstOrDefault();
            if (fileEntry == null)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Info("Das Entpacken eines Kommunikationsnachricht ist fehlgeschlagen");
                return GetLastError().GetHandleResult();
            }

            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(fileEntry.FullName)))
            {
                CommunicationEvent? communication =
                    GenericXmlSerializer.Deserialize<CommunicationEvent>(ms);
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Info(communication);
                // The generated id is used as MsgId only when the message carries no MessageId,
                // but it is always passed to GetPayLoad.
                string messageId = Guid.NewGuid().ToString("D");
                // AuthorType is matched case-insensitively against the enum member names
                // ClientPostmaster and PortalUser, so the incoming text must use those names.
                if (communication.AuthorType.Equals(MemberType.ClientPostmaster.ToString(),
                        StringComparison.CurrentCultureIgnoreCase)||
                    communication.AuthorType.Equals(MemberType.PortalUser.ToString(),
                        StringComparison.CurrentCultureIgnoreCase))
                {
                    var msg = new NotificationDto()
                    {
                        Msg = "Neue Kommunikation",
                        IncommingTimeStamp = DateTime.Now,
                        MsgId =
                            !string.IsNullOrEmpty(lmgMessageContext?.Description?.MessageId)
                                ? lmgMessageContext?.Description?.MessageId
                                : messageId,
                        NotificationMessage = NotificationMessageTypes.Kommunication,
                        PayLoad = GetPayLoad
                        (Constants.OrgID,communication, messageId)
                    };
                    // A null or empty payload stops the notification; the log text points to
                    // LmgHandlerLog for the cause.
                    if (msg.PayLoad == null || msg.PayLoad.Count == 0)
                    {
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack)
                            .Info(
                                "Diese KommunikationEvent wird nicht erstellt.-->Ursache sind in LmgHandlerLog zu finden.");
                        return GetLastError().GetHandleResult();
                    }
                    CreateNotification(msg);
                }
                else
                {
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Info(
                        $"Diese KommunikationEvent vom MemberType {communication.AuthorType} wird " +
                        "nicht erstellt.Aktuell wir interessieren die Nachricht " +
                        "vom Membertype " +
                        "Client_Postmater/" +
                        "PortaleBnutzer.");
                }
            }
            // The unpacked folder is removed only when processing reaches this point.
            DeleteDirectory(pathName);
            return GetLastError().GetHandleResult();
        }
    }
}
