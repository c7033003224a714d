/*
 * Saves a returned print-service Faktura document into the protocol folder of the addressed
 * company. HandleMessage rejects empty content and resolves the company from the description's
 * OrganizationId through LofiRepository. It builds the company's folder from DataPath, the
 * OneClickDir, DruckserviceDir and ProtokollDir constants and the company number. The content is
 * written there as a file named after the creation month. Each helper wraps its I/O failure in a
 * new exception that carries only the original message text.
 */
using System;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class RueckPrintFakturaMessageHandler : LmgMessageHandlerBase
    {
        public RueckPrintFakturaMessageHandler(DaltetecMessageQueueProperty queueProperties)
            : base(queueProperties)
        {
        }

        public override bool HandleMessage(LmgMessageContext lmgMessage)
        {
            if (lmgMessage.Content == null || lmgMessage.Content.Length == 0)
            {
                return false;
            }

            // An unparsable or missing id becomes Guid.Empty, which FindCompanyById maps to null,
            // so it ends in the exception below rather than a false return.
            var destinationCompanyId = Guid.TryParse(lmgMessage.Description.OrganizationId, out var orgId)
                ? orgId
                : Guid.Empty;

            var company = FindCompanyById(destinationCompanyId);
            if (company == null)
            {
                throw new Exception($"Eine Firma mit Org-ID {destinationCompanyId} konnte nicht gefunden werden.");
            }

            var protocolPath = GetProtocolPath(company);
            // The file is named by creation month in the form yyyy-MM.xml, so a later message for
            // the same company and month replaces the earlier file.
            var savedName = $"{lmgMessage.Description.CreationDate:yyyy-MM}.xml";
            var savedFile = new FileInfo(Path.Combine(protocolPath, savedName));

            using (var stream = new MemoryStream(lmgMessage.Content))
            {
                SaveDocument(savedFile, stream);
            }

            return true;
        }

        private LegacyFirma FindCompanyById(Guid id)
        {
            if (id == Guid.Empty) return null;
            using (var repo = new LofiRepository(DataPath))
            {
                // SingleOrDefault throws when two companies share the id.
                var company = repo.ReadAll()
                    .SingleOrDefault(c => c.OrganizationId == id);

                return company;
            }
        }

        private string GetProtocolPath(LegacyFirma company)
        {
            DirectoryInfo protocolDirectory = null;
            try
            {
                // The company number is padded to five digits, so Firmennummer 42 becomes the
                // folder 00042.
                protocolDirectory = new DirectoryInfo($"{Path.Combine(DataPath, Constants.OneClickDir)}\\{Constants.DruckserviceDir}\\{company.Firmennummer:00000}\\{Constants.ProtokollDir}");
                if (!protocolDirectory.Exists)
                {
                    protocolDirectory.Create();
                }

                return protocolDirectory.FullName;
            }
            catch (Exception ex)
            {
                throw new DirectoryNotFoundException($"Fehler beim Abrufen des Firmen-Protokollpfads: {protocolDirectory}, Fehler-Meldung: {ex.Message}");
            }
        }

        private void SaveDocument(FileInfo savingPath, Stream data)
        {
            try
            {
                // An existing file is deleted first. The stream is then copied from its current
                // position, which is the start of the freshly created MemoryStream.
                if (savingPath.Exists)
                {
                    savingPath.Delete();
                }
                using (FileStream fileStream = savingPath.Create())
                    data.CopyTo(fileStream);
            }
            catch (Exception ex)
            {
                throw new IOException($"Druckservice: Faktura-Dokument konnte nicht im Pfad {savingPath} gesichert werden. Fehler-Meldung; {ex.Message}");
            }
        }

    }
}
