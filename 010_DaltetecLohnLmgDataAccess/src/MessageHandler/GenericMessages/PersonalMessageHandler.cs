/*
 * Stores an incoming personnel archive and records it in the Postkorb. The constructor makes sure
 * the OneClick and PersonalUndZeit folders exist under the payroll data path. The message content
 * is read into a structure giving the closing month and closing id, and the raw bytes are saved as
 * <id>.zip in a yyyy-MM month folder. A Postkorb entry is then written with any save error as its
 * info text. The message context is kept in a field, so the private steps depend on
 * HandleGenericMessage having set it first.
 */
using System;
using System.IO;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
  public class PersonalMessageHandler: GenericMessageHandlerBase
  {
    private readonly string _personalUndZeitDir;
    private readonly PersonalZipStrukturExtractor _extractor;
    private Guid _orgId;
    private LmgMessageContext _message;

    public PersonalMessageHandler(string lohnDataPath, Guid orgId) : base(lohnDataPath)
    {
        // Both folders are created during construction, so merely building the handler writes to
        // disk.
        var oneClickDatadir = CreateDirIfNotExists(Path.Combine(lohnDataPath, DALTETEC.OneClick.Contracts.Constants.OneClickDir));
        _personalUndZeitDir = CreateDirIfNotExists(Path.Combine(oneClickDatadir, DALTETEC.OneClick.Contracts.Constants.PersonalUndZeitDir));
      this._extractor = new PersonalZipStrukturExtractor();
      this._orgId = orgId;
    }

    private static string CreateDirIfNotExists(string dir)
    {
      var newDir = new DirectoryInfo(dir);
      if (!newDir.Exists)
        newDir.Create();
      // Create is skipped for an existing folder. The absolute path is returned either way, so
      // calls can be nested.
      return newDir.FullName;
    }

    /// <summary>
    /// Alle Personaldaten werden entsprechend ihrem Abschlussmonat im Verzeichnis PersonalUndZeitDirectory gespeichert.
    /// </summary>
    public virtual bool HandleGenericMessage(LmgMessageContext message)
    {
      var daten = Postkorb.Current;
        // The current Postkorb is disposed when handling ends, whether the method returns or
        // throws.
        using (daten)
      {
        _message = message;
        LmgHandlerHelper.LogMessage(" Handle PersonalMessage ist gestartet:", message.MessageQueueProperties.LohnDataDir);
        return this.HandlePersonalMessage();
      }
    }

    private bool HandlePersonalMessage()
    {
        StrukturDto struktur;
      // If the content cannot be read as a structure, nothing is saved and no Postkorb entry is
      // written.
      if (!_extractor.TryExtract(this._message.Content, out struktur))
        {
            LmgHandlerHelper.LogMessage(" Handle PersonalMessage ist gestartet:", _message.MessageQueueProperties.LohnDataDir);
            return false;
        }
      // A closing month of March 2024 gives the subfolder 2024-03.
      var personalMonthDir = CreateDirIfNotExists(Path.Combine(_personalUndZeitDir, $"{struktur.AktuellerMonat:yyyy-MM}"));
        LmgHandlerHelper.LogMessage("CreateOrGetMonatsabschlussSavingDir: " + personalMonthDir, _message.MessageQueueProperties.LohnDataDir);

        var saveFile = new FileInfo(Path.Combine(personalMonthDir, $"{struktur.MonatsabschlussId}.zip"));
      // The whole message content is saved unchanged; the extracted structure only decides the
      // folder and the file name.
      var errorMessage = TrySaveBytesToDirectory(saveFile, this._message.Content, _message.MessageQueueProperties.LohnDataDir);
        LmgHandlerHelper.LogMessage("errorMessage: " + errorMessage, _message.MessageQueueProperties.LohnDataDir);

      // The entry is written even when saving failed, carrying the error text. The result is true
      // only when no error text came back.
      this.SavePostkorbEntry(struktur, errorMessage);
        LmgHandlerHelper.LogMessage("SavePostkorbEntry: " + Log4NetLogger.GetLog4NetLogger().SerializerToSting(struktur) + " ist auch erfolgreich", _message.MessageQueueProperties.LohnDataDir);

        return string.IsNullOrEmpty(errorMessage);
    }

    // Speichere einen Eintrag im OCD unter Postkorb
    private void SavePostkorbEntry(StrukturDto struktur, string errorMessage)
    {
        // GUIDs are stored in braced B format, and the month as year*100+month, so March 2024
        // gives 202403. The creation date is stored as an OLE Automation date, and a null error
        // becomes an empty string.
        var param = new PersonalUndZeitImportParam
        {
            MonatsabschlussId = struktur.MonatsabschlussId.ToString("B"),
            AbschlussMonat = struktur.AktuellerMonat.Year * 100 + struktur.AktuellerMonat.Month,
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
