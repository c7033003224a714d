/*
 * Stores the attachment of a Sofortmeldung request or answer as a zip file, records it in the
 * Postkorb and raises a notification. The sub-type picks both the subfolder and which user-data id
 * names the file, and the message id is used when that id is empty. The Postkorb entry reuses the
 * same id choice. The notification text takes a period that is cut from the message description
 * after the marker Zeitraum:. The return value reflects only whether the bytes were saved.
 */
using System;
using System.IO;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Zip;
using System.Collections.Generic;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class SofortmeldungHandler : GenericMessageHandlerBase
    {
        private readonly string _msgDesc;

        private readonly string _personalUndZeitDir;

        private readonly UserdataXml userData;

        public SofortmeldungHandler(string lohnDataDir, UserdataXml userdat, string msgDesc) : base(lohnDataDir)
        {
            // The path is only combined here; the folder for each sub-type is created when a
            // message is handled.
            _personalUndZeitDir = Path.Combine(lohnDataDir, Constants.OneClickDir, Constants.PersonalUndZeitDir);
            userData = userdat;
            _msgDesc = msgDesc;
        }

        public virtual bool HandleGenericMessage(LmgMessageContext message)
        {
            // Postkorb.Current is disposed once the entry has been written, or when an exception
            // occurs.
            using (Postkorb.Current)
            {
                return HandleSofortmeldungMessage(message.Content, message.Description.MessageId, message.Description.NetworkMemberId, message.Description.CreationDate);
            }
        }

        private bool HandleSofortmeldungMessage(byte[] content, string messageId, string networkMemberId, DateTime creationDate)
        {
            var savingPath = CreateOrGetSofortmeldungSavingDir();

            // Guid.Parse throws on a message id that is not a Guid, before anything is saved.
            var msgId = Guid.Parse(messageId);
            var fullFilepath = new FileInfo(Path.Combine(savingPath.FullName, GetFileName(msgId)));
            var errorMessage = TrySaveBytesToDirectory(fullFilepath, content);
            var strText = !string.IsNullOrEmpty(errorMessage) ? "Fehler beim Speichern Soformeldungsinhalt auf der Fesplatte. " + errorMessage : $"Soformeldungsinhalt auf der Fesplatte gespeichert. {fullFilepath.FullName}";

            // Both the failure text and the success text are logged at Error level.
            Log4NetLogger.GetLog4NetLogger().Error(strText);
            // The entry is written even after a failed save, and it then carries the error text.
            SaveSofortmeldungPostkorbEntry(msgId, networkMemberId, creationDate, errorMessage);

            string periode = string.Empty;
            string macthing = "Zeitraum:";

            if (!string.IsNullOrEmpty(_msgDesc))
            {
                int indexOfmathcing = _msgDesc.IndexOf(macthing, StringComparison.Ordinal);
                // If the marker is missing or sits at position 0, the period stays empty.
                // Otherwise everything after the marker is taken and trailing > characters are
                // trimmed, so 'Info Zeitraum:X>' gives 'X'.
                if (indexOfmathcing > 0)
                {
                    var resultString = _msgDesc.Substring(indexOfmathcing + macthing.Length);
                    periode = resultString.TrimEnd(new[] { '>' });
                }
            }

            var notificationDto = new NotificationDto
            {
                Msg = $"Sofortmeldung {periode:MM/yyyy}",
                IncommingTimeStamp = DateTime.Now,
                MsgId = Guid.NewGuid().ToString("D"),
                NotificationMessage = NotificationMessageTypes.SofortmelungMessage,
                PayLoad = new List<SerializableKeyValuePair>
                {
                    new SerializableKeyValuePair { Key = Constants.OrgID, Value = userData.OrganizationId.ToString("D") }
                }
            };
            CreateNotification(notificationDto);
            // The notification is sent whether or not saving worked; only the save outcome decides
            // the result.
            return string.IsNullOrEmpty(errorMessage);
        }

        private string GetFileName(Guid msgId)
        {
            // Requests use SofortmeldungID and every other sub-type uses PersonalfragebogenID. An
            // empty Guid falls back to the message id, so an empty SofortmeldungID on a request
            // saves the file as <messageId>.zip, with the id in the default dashed Guid format.
            if (userData.GetMessageSubType() == GenericMessageSubType.SofortmeldungsAnfrageVonLK)
            {
                return $"{(userData.SofortmeldungID == Guid.Empty ? msgId : userData.SofortmeldungID)}.zip";
            }

            return $"{(userData.PersonalfragebogenID == Guid.Empty ? msgId : userData.PersonalfragebogenID)}.zip";
        }

        private DirectoryInfo CreateOrGetSofortmeldungSavingDir()
        {
            // Requests go to the SofortmeldungenDir folder; answers and every other sub-type go to
            // the PersonalfragebogenDir folder.
            var subDirName = userData.GetMessageSubType() == GenericMessageSubType.SofortmeldungsAnfrageVonLK ? Constants.SofortmeldungenDir : Constants.PersonalfragebogenDir;
            var dirinfo = new DirectoryInfo(Path.Combine(_personalUndZeitDir, subDirName));
            if (!dirinfo.Exists)
            {
                dirinfo.Create();
            }

            return dirinfo;
        }

        /// <summary>
        /// The entry is written through Postkorb.Current, which the caller disposes. InfoText holds
        /// the sub-type name when saving succeeded and the error text otherwise.
        /// </summary>
        private void SaveSofortmeldungPostkorbEntry(Guid messageId, string networkMemberId, DateTime creationDate, string errorMessage)
        {
            // The same id as the file name; ids use the braced "B" format.
            var entry = new PersonalUndZeitSofortmeldungParam
            {
                SofortmeldungId = userData.GetMessageSubType() == GenericMessageSubType.SofortmeldungsAnfrageVonLK
                    ? (userData.SofortmeldungID != Guid.Empty ? userData.SofortmeldungID : messageId).ToString("B")
                    : (userData.PersonalfragebogenID != Guid.Empty ? userData.PersonalfragebogenID : messageId).ToString("B"),
                CreationDate = creationDate.ToOADate(),
                OrganizationId = userData.OrganizationId.ToString("B"),
                MessageId = messageId.ToString("B"),
                NetworkmemberId = networkMemberId,
                InfoText = string.IsNullOrEmpty(errorMessage) ? userData.MessageSubType.ToString() : errorMessage
            };

            Postkorb.Current.WritePersonalUndZeitSofortmeldungEntry(entry);
        }

    }
}
