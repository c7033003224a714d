/*
 * Handles a month-end message. It reads a StrukturDto from the payload and saves the payload under
 * OneClick/PersonalUndZeit/<year-month>/<MonatsabschlussId>.zip. It then writes a Postkorb import
 * entry that carries any save error and raises a notification that carries the organization id.
 * The constructor creates the base directories at once; the month directory is created per
 * message. HandleGenericMessage must store the message in _message before HandlePersonalMessage
 * runs, because that method reads the message only through this field.
 */
using System;
using System.IO;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;


namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class MonatsabschlussMessageHandler : GenericMessageHandlerBase
    {
        /// <summary>
        /// Reads the month and the MonatsabschlussId from the zipped payload; without them nothing
        /// can be stored.
        /// </summary>
        private  readonly PersonalZipStrukturExtractor _extractor;
        private readonly string _personalUndZeitDir;
        /// <summary>
        /// Overwritten by each HandleGenericMessage call.
        /// </summary>
        private LmgMessageContext _message;
        private Guid _orgId;

        public MonatsabschlussMessageHandler(string lohnDataPath, Guid orgId): base(lohnDataPath)
        {
            // The directories are created when the handler is constructed, so a later save only
            // has to add the month folder.
            var oneClickDir = CreateDirIfNotExists(Path.Combine(lohnDataPath, Constants.OneClickDir));
            _personalUndZeitDir = CreateDirIfNotExists(Path.Combine(oneClickDir, Constants.PersonalUndZeitDir));
            _extractor = new PersonalZipStrukturExtractor();
            _orgId = orgId;
        }

        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
          return true;
        }

        /// <summary>
        /// Returns the absolute path. The directory is created only when it does not exist yet.
        /// </summary>
        private static string CreateDirIfNotExists(string dir)
        {
            var singleton = new DirectoryInfo(dir);
            if (!singleton.Exists) singleton.Create();
            return singleton.FullName;
        }

        public override bool HandleGenericMessage(LmgMessageContext message)
        {

            // Postkorb.Current is disposed when this block ends, after SavePostkorbEntry has used
            // it.
            using (Postkorb.Current)
            {
                _message = message;

                LmgHandlerHelper.LogMessage(@" Handle PersonalMessage ist gestartet:", message.MessageQueueProperties.LohnDataDir);

                return HandlePersonalMessage();
            }
        }

        private bool HandlePersonalMessage()
        {

            // If extraction fails, the method writes no file, no Postkorb entry and no
            // notification, and the message is reported as not handled.
            if (!_extractor.TryExtract(_message.Content, out var struktur))
            {
                LmgHandlerHelper.LogMessage(@" Handle PersonalMessage ist gestartet:", _message.MessageQueueProperties.LohnDataDir);
                return false;
            }

            // The folder name uses the format yyyy-MM: a four-digit year, a hyphen and a two-digit
            // month.
            var monatabschlussDirrectory = CreateDirIfNotExists(Path.Combine(_personalUndZeitDir, $"{struktur.AktuellerMonat:yyyy-MM}"));
            
            LmgHandlerHelper.LogMessage("CreateOrGetMonatsabschlussSavingDir: "+monatabschlussDirrectory, _message.MessageQueueProperties.LohnDataDir);

            var fullFilepath = new FileInfo(Path.Combine(monatabschlussDirrectory, $"{struktur.MonatsabschlussId}.zip"));

            // The unchanged zipped payload is given to the converter, and its temporary file lands
            // in the month folder.
            var errorMessage = TrySaveBytesToDirectory(fullFilepath, _message.Content, _message.MessageQueueProperties.LohnDataDir);

            LmgHandlerHelper.LogMessage("errorMessage: "+errorMessage, _message.MessageQueueProperties.LohnDataDir);

            // Runs even when saving failed, so the mailbox always receives an entry; the error
            // text ends up in InfoText.
            SavePostkorbEntry(struktur, errorMessage);

            LmgHandlerHelper.LogMessage("SavePostkorbEntry: "+Log4NetLogger.GetLog4NetLogger().SerializerToSting(struktur) + " ist auch erfolgreich", _message.MessageQueueProperties.LohnDataDir);

            // The notification is raised whatever the save result was. Its text shows the month as
            // MM/yyyy.
            var entry = new NotificationDto
            {
                Msg =$"Monatsabschluss {struktur.AktuellerMonat:MM/yyyy}",
                IncommingTimeStamp = DateTime.Now,
                MsgId = Guid.NewGuid().ToString("D"),
                NotificationMessage = NotificationMessageTypes.IncommingFileFromPersonalUndZeit,
                PayLoad = new System.Collections.Generic.List<SerializableKeyValuePair>
                  {
                      new SerializableKeyValuePair
                      {
                          Key = Constants.OrgID,
                          Value = _orgId.ToString("D")
                      }
                  }
            };
            CreateNotification(entry);

            // Only the file save decides the result; the Postkorb entry and the notification do
            // not change it.
            return string.IsNullOrEmpty(errorMessage);
        }

        private void SavePostkorbEntry(StrukturDto struktur, string errorMessage)
        {

            // The ids use the "B" format, a GUID in braces. CreationDate is stored as an OLE
            // Automation date, a double. AbschlussMonat packs the year and month as
            // year*100+month, so month 7 of year Y gives Y*100+7.
            var param = new PersonalUndZeitImportParam
            {
                MonatsabschlussId = struktur.MonatsabschlussId.ToString("B"),
                AbschlussMonat = (struktur.AktuellerMonat.Year * 100) + struktur.AktuellerMonat.Month,
                CreationDate = _message.Description.CreationDate.ToOADate(),
                OrganizationId = _orgId.ToString("B"),
                MessageId = _message.Description.MessageId,
                NetworkmemberId = _message.Description.NetworkMemberId,
                InfoText = errorMessage ?? string.Empty
            };

            Postkorb.Current.WritePersonalUndZeitImportEntry(param);
        }
    }
}
