/*
 * Stores a month-end closing archive that arrives as a generic message and announces it. The
 * constructor makes sure the PersonalUndZeit folder tree under the data path exists.
 * HandleGenericMessage then extracts a StrukturDto from the zip content and saves the bytes in a
 * yyyy-MM subfolder, under a file named by the closing id. It also writes a Postkorb import entry
 * and sends a notification carrying the organization id. The result is true only when extraction
 * worked and saving returned no error, but the entry and the notification are produced even when
 * saving failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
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
        private readonly PersonalZipStrukturExtractor _extractor;

        private readonly string _personalUndZeitDir;

        private LmgMessageContext _message;

        private Guid _orgId;

        readonly UserdataXml _userDataXml;

        public MonatsabschlussMessageHandler(string lohnDataPath, UserdataXml userdataXml) : base(lohnDataPath)
        {
            // Both levels are created at construction, so later only the month folder needs
            // creating.
            var onClickDir = CreateDirIfNotExists(Path.Combine(lohnDataPath, Constants.OneClickDir));
            _personalUndZeitDir = CreateDirIfNotExists(Path.Combine(onClickDir, Constants.PersonalUndZeitDir));
            _extractor = new PersonalZipStrukturExtractor();
            _orgId = userdataXml.OrganizationId;
            _userDataXml = userdataXml;
        }

        /// <summary>
        /// The inherited entry point does nothing; the dispatcher calls HandleGenericMessage
        /// instead.
        /// </summary>
        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            return true;
        }

        /// <summary>
        /// Returns the absolute path whether or not the folder already existed;
        /// DirectoryInfo.Create also builds any missing parent folders.
        /// </summary>
        private static string CreateDirIfNotExists(string dir)
        {
            var dirinfo = new DirectoryInfo(dir);
            if (!dirinfo.Exists)
            {
                dirinfo.Create();
            }

            return dirinfo.FullName;
        }

        public virtual bool HandleGenericMessage(LmgMessageContext message)
        {
            // Postkorb.Current is disposed when handling ends, including on an early return or an
            // exception, after SavePostkorbEntry has written through it.
            using (Postkorb.Current)
            {
                _message = message;
                LmgHandlerHelper.LogMessage(" Handle PersonalMessage ist gestartet:", message.MessageQueueProperties.LohnDataDir);
                return HandlePersonalMessage();
            }
        }

        private bool HandlePersonalMessage()
        {
            StrukturDto strukturObjekt;
            // A failed extraction returns false before any file, entry or notification is written.
            if (!_extractor.TryExtract(_message.Content, out strukturObjekt))
            {
                LmgHandlerHelper.LogMessage(" Handle PersonalMessage ist gestartet:", _message.MessageQueueProperties.LohnDataDir);
                return false;
            }

            // The month is zero-padded, so month 7 of year Y gives the subfolder Y-07.
            var savingPath = CreateDirIfNotExists(Path.Combine(_personalUndZeitDir, $"{strukturObjekt.AktuellerMonat:yyyy-MM}"));
            LmgHandlerHelper.LogMessage("CreateOrGetMonatsabschlussSavingDir: " + savingPath, _message.MessageQueueProperties.LohnDataDir);

            var fullFilepath = new FileInfo(Path.Combine(savingPath, $"{strukturObjekt.MonatsabschlussId}.zip"));
            var errorMessage = TrySaveBytesToDirectory(fullFilepath, _message.Content, _message.MessageQueueProperties.LohnDataDir);
            LmgHandlerHelper.LogMessage("errorMessage: " + errorMessage, _message.MessageQueueProperties.LohnDataDir);

            // The entry is written even when errorMessage is set, and it then carries that message
            // as InfoText.
            SavePostkorbEntry(strukturObjekt, errorMessage);
            LmgHandlerHelper.LogMessage("SavePostkorbEntry: " + Log4NetLogger.GetLog4NetLogger().SerializerToSting(strukturObjekt) + " ist auch erfolgreich", _message.MessageQueueProperties.LohnDataDir);

            var notificationDto = new NotificationDto { Msg = $"Monatsabschluss {strukturObjekt.AktuellerMonat:MM/yyyy}", IncommingTimeStamp = DateTime.Now, MsgId = Guid.NewGuid().ToString("D"), NotificationMessage = NotificationMessageTypes.MonatsabschlussMessage, PayLoad = new List<SerializableKeyValuePair> { new SerializableKeyValuePair { Key = Constants.OrgID, Value = _orgId.ToString("D") } } };
            CreateNotification(notificationDto);
            // The notification above is sent in every case; only the save outcome decides the
            // return value.
            return string.IsNullOrEmpty(errorMessage);
        }

        /// <summary>
        /// Ids are written in braced B format and CreationDate as an OLE Automation date double.
        /// AbschlussMonat packs the period into one integer, Year * 100 + Month, so month 7 of year
        /// Y becomes Y*100+7, which sorts in time order.
        /// </summary>
        private void SavePostkorbEntry(StrukturDto struktur, string errorMessage)
        {
            var param = new PersonalUndZeitImportParam
            {
                MonatsabschlussId = struktur.MonatsabschlussId.ToString("B"),
                AbschlussMonat = struktur.AktuellerMonat.Year * 100 + struktur.AktuellerMonat.Month,
                CreationDate = _userDataXml.CreationDate.ToOADate(),
                OrganizationId = _orgId.ToString("B"),
                MessageId = _message.Description.MessageId,
                NetworkmemberId = _message.Description.NetworkMemberId,
                InfoText = errorMessage ?? string.Empty
            };

            Postkorb.Current.WritePersonalUndZeitImportEntry(param);
        }
    }
}
