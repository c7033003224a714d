/*
 * Sorts incoming generic messages by the subtype in their user-data XML and stores their zip
 * content below a personal-and-time folder that is built once from DataPath. Personal messages are
 * first read by the extractor to get the month and MonatsabschlussId. They are then saved in a
 * yyyy-MM subfolder and recorded with WritePersonalUndZeitImportEntry. Sofortmeldung and
 * Personalfragebogen messages are saved in a folder per subtype and recorded with
 * WritePersonalUndZeitSofortmeldungEntry. Print service results go to PrintserviceResultHandler.
 * In both storing paths the file is written first and the Postkorb entry after it, even when
 * saving failed.
 */
using System;
using System.IO;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Zip;
using Constants = DALTETEC.OneClick.Contracts.Constants;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class GenericMessageHandler : LmgMessageHandlerBase
    {
        /// <summary>
        /// Root for every stored file, made of DataPath, Constants.OneClickDir and
        /// Constants.PersonalUndZeitDir; the monthly and per-subtype folders are created beneath it
        /// on demand.
        /// </summary>
        readonly string _personalUndZeitDir;
        readonly PersonalZipStrukturExtractor _extractor;

        public GenericMessageHandler(DaltetecMessageQueueProperty propertiy) : base(propertiy)
        {
            Log4NetLogger.GetLog4NetLogger().Error($"DataPath in GenericMassageHandler: {this.DataPath}");
            Log4NetLogger.GetLog4NetLogger().Error(StackTraceHelper.GetCallingMethod(nameof(GenericMessageHandler)));
            _personalUndZeitDir = Path.Combine(DataPath, Constants.OneClickDir, Constants.PersonalUndZeitDir);
            _extractor = new PersonalZipStrukturExtractor();
        }
        /// <summary>
        /// A subtype the switch does not match falls through to true, so such a message counts as
        /// handled although nothing is stored or recorded.
        /// </summary>
        public override bool HandleMessage(LmgMessageContext message)
        {
            using (var p = Postkorb.Current)
            {
                var userdata = UserdataXml.Parse(message.Description.UserDataXml);
                switch (userdata.MessageSubType)
                {
                    case GenericMessageSubType.Personal:
                        return HandlePersonalMessage(message, userdata.OrganizationId);
                    case GenericMessageSubType.Sofortmeldung:
                    case GenericMessageSubType.Personalfragebogen:
                        return HandleSofortmeldungMessage(message, userdata);
                    case GenericMessageSubType.Printservice:
                        return ProcessPrintserviceFile(message);

                }

            }

            return true;
        }

        /// <summary>
        /// The Postkorb given to the result handler comes from this method's own using block, so it
        /// is disposed when the method returns, while the handler's Dispose does nothing.
        /// </summary>
        private static bool ProcessPrintserviceFile(LmgMessageContext message)
        {
          
            using(var p = Postkorb.Current)
            using (var handler = new PrintserviceResultHandler(p))
            {
                return handler.HandleMessage(message);
            }
        }

        /// <summary>
        /// The folder is named after the month in yyyy-MM form, so all archives of one closing
        /// month share a folder; Create runs only when the folder is missing.
        /// </summary>
        DirectoryInfo CreateOrGetMonatsabschlussSavingDir(DateTime month)
        {
            var info = new DirectoryInfo(Path.Combine(_personalUndZeitDir, $"{month:yyyy-MM}"));
            if (!info.Exists)
            {
                info.Create();
            }
            return info;
        }

        private bool HandlePersonalMessage(LmgMessageContext message, Guid organizationId)
        {
            return HandlePersonalMessage(message.Content, organizationId, message.Description.CreationDate, message.Description.MessageId, message.Description.NetworkMemberId);
        }

        /// <summary>
        /// If the extractor cannot read the archive, the method returns false before any file or
        /// Postkorb entry is written. Otherwise the file is named after the MonatsabschlussId.
        /// </summary>
        private bool HandlePersonalMessage(byte[] content, Guid organizationId, DateTime creationDate, string messageId, string networkMemberId)
        {
            if (!_extractor.TryExtract(content, out var strukturDto))
            {
                return false;
            }
            var info = new FileInfo(Path.Combine(CreateOrGetMonatsabschlussSavingDir(strukturDto.AktuellerMonat).FullName, $"{strukturDto.MonatsabschlussId}.zip"));
            var saved = TrySaveBytesToDirectory(info, content, out var errorMessage);
            // Runs whether or not the save worked. A failure shows up only as the error text in
            // InfoText and in the returned bool.
            SavePostkorbEntry(saved, creationDate, messageId, networkMemberId, strukturDto, organizationId, errorMessage);
            return saved;
        }

        private void SavePostkorbEntry(bool saved, DateTime creationDate, string messageId, string networkMemberId, StrukturDto struktur, Guid organizationId, string errorMessage)
        {
            // IDs use the braced Guid format and the creation date is an OLE Automation double.
            // AbschlussMonat packs the month as year*100+month, so month 3 of year Y becomes
            // Y*100+3, a six-digit yyyyMM number.
            var param = new PersonalUndZeitImportParam
            {
                MonatsabschlussId = struktur.MonatsabschlussId.ToString("B"),
                AbschlussMonat = struktur.AktuellerMonat.Year * 100 + struktur.AktuellerMonat.Month,
                CreationDate = creationDate.ToOADate(),
                OrganizationId = organizationId.ToString("B"),
                MessageId = messageId,
                NetworkmemberId = networkMemberId,
                InfoText = errorMessage ?? string.Empty
            };
            Postkorb.Current.WritePersonalUndZeitImportEntry(param);
        }

        private bool HandleSofortmeldungMessage(LmgMessageContext message, UserdataXml userdata) {
            return HandleSofortmeldungMessage(message.Content, message.Description.MessageId, message.Description.NetworkMemberId, message.Description.CreationDate, userdata);
        }

        /// <summary>
        /// Guid.Parse runs outside any try block, so a messageId that is not a Guid throws a
        /// FormatException to the caller. At that point the folder already exists, but no file or
        /// Postkorb entry has been written.
        /// </summary>
        private bool HandleSofortmeldungMessage(byte[] content,string messageId, string networkMemberId, DateTime creationDate, UserdataXml userdata) {
            var dir = CreateOrGetSofortmeldungSavingDir(userdata);
            // create file name
            var msgId = Guid.Parse(messageId);
            var file = new FileInfo(Path.Combine(dir.FullName, GetFileName(userdata, msgId)));
            var saved = TrySaveBytesToDirectory(file, content, out var errorMessage);
            if (saved && string.IsNullOrEmpty(errorMessage))
                Log4NetLogger.GetLog4NetLogger().Error($"Soformeldungsinhalt auf der Fesplatte gespeichert. {file.FullName}");
            else
                Log4NetLogger.GetLog4NetLogger().Error($"Fehler beim Speichern Soformeldungsinhalt auf der Fesplatte. {errorMessage}");

            // Also written for failed saves; InfoText then holds the error text instead of the
            // subtype name.
            SaveSofortmeldungPostkorbEntry(msgId, networkMemberId, creationDate, userdata, errorMessage);
            return saved;
        }

        /// <summary>
        /// A Sofortmeldung uses SofortmeldungID and any other subtype uses PersonalfragebogenID,
        /// and an empty ID falls back to the message ID. The Postkorb entry's SofortmeldungId is
        /// chosen the same way, so the file and the entry share one ID, here in the default Guid
        /// format and there in braces.
        /// </summary>
        static string GetFileName(DALTETEC.OneClick.Contracts.LMG.UserdataXml userdata, Guid msgId)
        {
            return userdata.MessageSubType == GenericMessageSubType.Sofortmeldung
                ? string.Format("{0}.zip", userdata.SofortmeldungID == Guid.Empty ? msgId : userdata.SofortmeldungID)
                : string.Format("{0}.zip", userdata.PersonalfragebogenID == Guid.Empty ? msgId : userdata.PersonalfragebogenID);
        }

        DirectoryInfo CreateOrGetSofortmeldungSavingDir(DALTETEC.OneClick.Contracts.LMG.UserdataXml userdata)
        {
            // Only Sofortmeldung maps to SofortmeldungenDir; every other subtype that reaches here
            // goes to PersonalfragebogenDir.
            var dirName = userdata.MessageSubType == GenericMessageSubType.Sofortmeldung ? Constants.SofortmeldungenDir : Constants.PersonalfragebogenDir;
            var info = new DirectoryInfo(Path.Combine(_personalUndZeitDir, dirName));
            if (!info.Exists)
            {
                info.Create();
            }
            return info;
        }

        private void SaveSofortmeldungPostkorbEntry(Guid messageId, string networkMemberId, DateTime creationDate, UserdataXml userdata, string errorMessage)
        {
            var param = new PersonalUndZeitSofortmeldungParam
            {
                SofortmeldungId = userdata.MessageSubType == GenericMessageSubType.Sofortmeldung
                    ? (userdata.SofortmeldungID != Guid.Empty ? userdata.SofortmeldungID : messageId).ToString("B")
                    : (userdata.PersonalfragebogenID != Guid.Empty ? userdata.PersonalfragebogenID : messageId).ToString("B"),
                CreationDate = creationDate.ToOADate(),
                OrganizationId = userdata.OrganizationId.ToString("B"),
                MessageId = messageId.ToString("B"),
                NetworkmemberId = networkMemberId,
                InfoText = string.IsNullOrEmpty(errorMessage) ?  userdata.MessageSubType.ToString() : errorMessage
            };
            Postkorb.Current.WritePersonalUndZeitSofortmeldungEntry(param);
        }

        /// <summary>
        /// ZipHelper gets the raw bytes, the target path and a temporary path in the same folder,
        /// named by a new 32-hex-digit Guid. Any exception is caught and turned into false plus its
        /// message, so callers get no exception from this step.
        /// </summary>
        private bool TrySaveBytesToDirectory(FileInfo fullFilepath, byte[] content, out string errorMessage)
        {
            errorMessage = null;
            try
            {
                ZipHelper.ConvertZipArchiveToSharpZipLibArchiv(
                    Path.Combine(Path.GetDirectoryName(fullFilepath.FullName), Guid.NewGuid().ToString("N") + ".zip"),
                    content, fullFilepath.FullName);
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }
    }
}
