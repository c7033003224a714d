/*
 * Unzips the message content through the base class, takes an XML file from the result and
 * deserializes it as a CommunicationEvent. A notification is created only when AuthorType names
 * Client_Postmaster or Client_PortalUser, ignoring case; other authors are only logged. A missing
 * XML file or an empty payload ends handling with the current last result and no notification. The
 * unzip folder is deleted on the normal path before the result from GetLastError is returned.
 */
using DALTETEC.OneClick.Contracts.Helper;
using Logging = Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using System;
using System.IO;
using System.Linq;
namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class KommunicationEventHandler : LmgMessageHandlerBase
    {
        public KommunicationEventHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
        }

        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            var unzipedMsgContentDir = UnzipMessageContent(lmgMessageContext);
            // Only the first file the search returns is used; any further XML files are ignored.
            var kommunikationEventFile = DirectoryHelper.SearchFiles(unzipedMsgContentDir,
                new System.Collections.Generic.List<string> { "*.xml" }).FirstOrDefault();

            if (kommunikationEventFile == null)
            {
                Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Info($@"Das Entpacken eines Kommunikationsnachricht ist fehlgeschlagen");
                return GetLastError().GetHandleResult();
            }

            using (var stream = new MemoryStream(File.ReadAllBytes(kommunikationEventFile.FullName)))
            {
                var kEvent = GenericXmlSerializer.Deserialize<CommunicationEvent>(stream);
                Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Info(kEvent);
                // The GUID serves as the payload id and as the fallback MsgId.
                var id = Guid.NewGuid().ToString("D");

                // AuthorType is compared with the enum member names as text, so any other author
                // type falls to the else branch.
                if (kEvent.AuthorType.Equals(MemberType.Client_Postmaster.ToString(), StringComparison.CurrentCultureIgnoreCase)
                    || kEvent.AuthorType.Equals(MemberType.Client_PortalUser.ToString(), StringComparison.CurrentCultureIgnoreCase))
                {

                    // Unlike the other handlers, GetPayLoad gets Constants.OrgID as its first
                    // argument here instead of "".
                    var d2 = new NotificationDto()
                    {
                        Msg = "Neue Kommunikation",
                        IncommingTimeStamp = DateTime.Now,
                        MsgId = !string.IsNullOrEmpty(lmgMessageContext?.Description?.MessageId)
                            ? lmgMessageContext?.Description?.MessageId : id,
                        NotificationMessage = NotificationMessageTypes.SocialNetworkMsg1KommunicationEvent,
                        PayLoad = GetPayLoad(Constants.OrgID, kEvent, id)
                    };

                    // A null or empty payload means no notification is created. The reason is
                    // logged in the LmgHandler log.
                    if (d2.PayLoad == null || d2.PayLoad.Count == 0)
                    {
                        Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Info("Diese KommunikationEvent wird nicht erstellt.-->Ursache sind in LmgHandlerLog zu finden.");
                        return GetLastError().GetHandleResult();
                    }

                    CreateNotification(d2);
                }
                else
                {
                    Logging.Log4NetLogger.GetLog4NetLogger(Logging.LogFileTypes.LmgHandler).Info($@"Diese KommunikationEvent vom MemberType "+ kEvent.AuthorType+ " wird nicht erstellt.Aktuell wir interessieren die Nachricht vom Membertype Client_Postmater/PortaleBnutzer.");
                }
            }

            // Removes the unzip folder before returning.
            DeleteDirectory(unzipedMsgContentDir);

            return GetLastError().GetHandleResult();
        }
    }
}
