/*
 * Handles an instant report or a personnel questionnaire; the message subtype in userData decides
 * which. The payload is saved as PersonalUndZeit/<type folder>/<id>.zip and the outcome is logged.
 * A Postkorb Sofortmeldung entry is written, and a notification is raised with the period taken
 * from the message description. The result is true only when the file was saved.
 */
using System;
using System.IO;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using DALTETEC.OneClick.Zip;
using Daltetec.Lohn.Crosscutting.Logging;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class SofortmeldungHandler : GenericMessageHandlerBase
    {

        /// <summary>
        /// A description text that is searched for "Zeitraum:" to get the period shown in the
        /// notification.
        /// </summary>
        private readonly string _msgDesc;
        private readonly string _personalUndZeitDir;
        private readonly UserdataXml userData;

        public SofortmeldungHandler(string lohnDataDir, UserdataXml userdat, string msgDesc) : base(lohnDataDir)
        {
          // Only the path is built here. CreateOrGetSofortmeldungSavingDir creates the type folder
          // per message, and DirectoryInfo.Create also creates any missing parent folders.
          _personalUndZeitDir = Path.Combine(lohnDataDir, Constants.OneClickDir, Constants.PersonalUndZeitDir);

          userData = userdat;
          _msgDesc = msgDesc;

        }

        public override bool HandleGenericMessage(LmgMessageContext message)
        {
            // Postkorb.Current is disposed when this block ends, after the entry has been written.
            using (Postkorb.Current)
            {
                return HandleSofortmeldungMessage(message.Content, message.Description.MessageId, message.Description.NetworkMemberId, message.Description.CreationDate);
            }
        }

        private bool HandleSofortmeldungMessage(byte[] content, string messageId, string networkMemberId, DateTime creationDate)
        {
          var sofortmeldungDirectory = CreateOrGetSofortmeldungSavingDir();
          // Guid.Parse throws a FormatException for a MessageId that is not a GUID. Because this
          // happens before anything is saved, no file or Postkorb entry is written in that case.
          var msgId = Guid.Parse(messageId);
          var fullFilepath = new FileInfo(Path.Combine(sofortmeldungDirectory.FullName, GetFileName(msgId)));
    

          // This overload writes nothing to the LohnDataDir log; the outcome is logged in the next
          // statement.
          var errorMessage = TrySaveBytesToDirectory(fullFilepath, content);

          // Both the success and the failure text go to the error log type.
          Log4NetLogger.GetLog4NetLogger(LogFileTypes.Error).Error(!string.IsNullOrEmpty(errorMessage) ? "Fehler beim Speichern Soformeldungsinhalt auf der Fesplatte. " + errorMessage : "Soformeldungsinhalt auf der Fesplatte gespeichert. " + fullFilepath.FullName);
          // The entry is written even when saving failed, and the error text becomes its InfoText.
          SaveSofortmeldungPostkorbEntry(msgId, networkMemberId, creationDate, errorMessage);

          string period = string.Empty;
          string periodFlag = "Zeitraum:";
          
          // The period is the text after "Zeitraum:" up to the end, with trailing '>' removed:
          // "...Zeitraum:X>" gives "X". A flag at index 0 is not used, because idx must be greater
          // than 0.
          if (!string.IsNullOrEmpty(_msgDesc))
          {
              int idx = _msgDesc.IndexOf(periodFlag, StringComparison.Ordinal);
              if (idx > 0)
              {
                  string tmp = _msgDesc.Substring(idx + periodFlag.Length);
                  period = tmp.TrimEnd('>');
              }
          }

          // period is a string, so it is inserted as extracted.
          var entry = new NotificationDto
          {
              Msg = $"Sofortmeldung {period:MM/yyyy}",
              IncommingTimeStamp = DateTime.Now,
              MsgId = Guid.NewGuid().ToString("D"),
              NotificationMessage = NotificationMessageTypes.IncommingFilesFromMarketPlace,
              PayLoad = new System.Collections.Generic.List<SerializableKeyValuePair>
              {
                  new SerializableKeyValuePair
                  {
                      Key = Constants.OrgID,
                      Value = userData.OrganizationId.ToString("D")
                  }
              }
          };
          CreateNotification(entry);

          return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// For instant messages the name comes from SofortmeldungID, and otherwise from
        /// PersonalfragebogenID. If that id is Guid.Empty, the message id is used instead, giving
        /// "&lt;msgId&gt;.zip" in the hyphenated "D" format.
        /// </summary>
        private string GetFileName(Guid msgId)
        {
            if (userData.GetMessageSubType() == GenericMessageSubType.InstantMessageCreated)
            {
                return $"{(userData.SofortmeldungID == Guid.Empty ? msgId : userData.SofortmeldungID)}.zip";
            }

            return $"{(userData.PersonalfragebogenID == Guid.Empty ? msgId : userData.PersonalfragebogenID)}.zip";
        }

        /// <summary>
        /// Picks the Sofortmeldungen folder for instant messages and the Personalfragebogen folder
        /// for every other subtype.
        /// </summary>
        private DirectoryInfo CreateOrGetSofortmeldungSavingDir()
        {
            string typeDir = userData.GetMessageSubType() == GenericMessageSubType.InstantMessageCreated
                ? Constants.SofortmeldungenDir
                : Constants.PersonalfragebogenDir;
            var directoryInfo = new DirectoryInfo(Path.Combine(_personalUndZeitDir, typeDir));
            if (!directoryInfo.Exists) directoryInfo.Create();
            return directoryInfo;
        }


        /// <summary>
        /// SofortmeldungId falls back to the message id when SofortmeldungID is empty, even for
        /// questionnaires. InfoText holds the subtype name on success and the error text on
        /// failure.
        /// </summary>
        private void SaveSofortmeldungPostkorbEntry(Guid messageId, string networkMemberId, DateTime creationDate, string errorMessage)
        {
            var param = new PersonalUndZeitSofortmeldungParam
                {
                SofortmeldungId = userData.SofortmeldungID != Guid.Empty ? userData.SofortmeldungID.ToString("B") : messageId.ToString("B"), 
                CreationDate = creationDate.ToOADate(),
                OrganizationId = userData.OrganizationId.ToString("B"),
                MessageId = messageId.ToString("B"),
                NetworkmemberId = networkMemberId,
                InfoText = string.IsNullOrEmpty(errorMessage) ? userData.MessageSubType.ToString() : errorMessage
            };


            Postkorb.Current.WritePersonalUndZeitSofortmeldungEntry(param);
        }
    }
}
