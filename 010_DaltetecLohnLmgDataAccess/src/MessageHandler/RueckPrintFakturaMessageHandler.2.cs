/*
 * Saves a returned Faktura document as an XML file in the protocol folder of the company whose
 * organization id the message carries. The company is looked up in the company repository under
 * DataPath, and its folder is created on demand. Only null or empty content gives false; a missing
 * company and folder or write failures are thrown as exceptions.
 */
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using System;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class RueckPrintFakturaMessageHandler : LmgMessageHandlerBase
    {
        public RueckPrintFakturaMessageHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties) { }
        
        public override bool HandleMessage(LmgMessageContext lmgMessage)
        {
            if (lmgMessage.Content == null || lmgMessage.Content.Length == 0) return false;

            // An unparsable OrganizationId becomes Guid.Empty, which FindCompanyById turns into
            // null. So bad ids and unknown companies both end in the exception below.
            var orgId = Guid.TryParse(lmgMessage.Description.OrganizationId, out var orgGuid) ? orgGuid : Guid.Empty;

            var company = FindCompanyById(orgId);
            if (company == null) throw new Exception($"Eine Firma mit Org-ID {orgId} konnte nicht gefunden werden.");

            var protocolPath = GetProtocolPath(company);
            
            // Dateiname aus Erstellungsdatum vergeben (3/2025)
            var fileName = $"{lmgMessage.Description.CreationDate:yyyy-MM}.xml";

            // Files are named by month, so a second document created in the same month replaces
            // the first: SaveDocument deletes any existing file before writing.
            var file = new FileInfo(Path.Combine(protocolPath, fileName));
            using (var ms = new MemoryStream(lmgMessage.Content))
                SaveDocument(file, ms);

            return true;
        }

        private LegacyFirma FindCompanyById(Guid id)
        {
            if (id == Guid.Empty) return null;

            using (var firmenRepository = new LofiRepository(DataPath))
            {
                // SingleOrDefault throws InvalidOperationException when two companies share the
                // organization id.
                return firmenRepository.ReadAll().SingleOrDefault(c => c.OrganizationId == id);
            }
        }

        private string GetProtocolPath(LegacyFirma company)
        {
            DirectoryInfo protPath = null;
            
            try
            {
                // The company number is padded to five digits, so 42 becomes 00042. As in the
                // Faktura path, no separator is inserted between DataPath and
                // Constants.OneClickDir.
                var path = $"{DataPath}{Constants.OneClickDir}\\" +
                    $"{Constants.DruckserviceDir}\\" +
                    $"{company.Firmennummer:00000}\\" +
                    $"{Constants.ProtokollDir}";

                protPath = new DirectoryInfo(path);
                if (!protPath.Exists) protPath.Create();

                return protPath.FullName;
            }
            catch (Exception e)
            {
                var errorMsg = $"Fehler beim Abrufen des Firmen-Protokollpfads: {protPath}, Fehler-Meldung: {e.Message}";
                throw new DirectoryNotFoundException(errorMsg);
            }
        }

        private void SaveDocument(FileInfo savingPath, Stream data)
        {
            try
            {
                if (savingPath.Exists) savingPath.Delete();

                using (var fs = savingPath.Create())
                    data.CopyTo(fs);
            }
            catch (Exception e)
            {
                throw new IOException($"Druckservice: Faktura-Dokument konnte nicht im Pfad {savingPath} gesichert werden. Fehler-Meldung; {e.Message}");
            }
        }
    }
}
