/*
 * Saves a billing XML from an LMG message into a per-company protocol folder under the data path.
 * HandleMessage parses the organization id from the message description, finds the LOFI company
 * whose FI-ORG-ID matches, builds the folder from its FI-NR, and writes the content to a file
 * named after the creation month.
 */
using System;
using System.IO;
using System.Linq;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.DataAccess.ISAM;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class RueckPrintFakturaHandler : LmgMessageHandlerBase
    {
        public RueckPrintFakturaHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
            if (string.IsNullOrEmpty(DataPath) || !Directory.Exists(DataPath))
            {
                throw new DirectoryNotFoundException($"Lohndaten-Pfad nicht gefunden: {DataPath}");
            }
        }

        public override bool HandleMessage(LmgMessageContext lmgMessage)
        {
            if (lmgMessage.Content == null || lmgMessage.Content.Length == 0)
            {
                return false;
            }

            // An unparseable id becomes Guid.Empty, which FindCompanyById maps to null, so the
            // message ends in the not-found exception.
            var orgId = Guid.TryParse(lmgMessage.Description.OrganizationId, out var parsedOrgId)
                ? parsedOrgId
                : Guid.Empty;

            var company = FindCompanyById(orgId);
            if (company is null)
            {
                throw new Exception($"Eine Firma mit Org-ID {orgId} konnte nicht gefunden werden.");
            }

            var protocolPath = GetProtocolPath(company);
            // One file per year and month of the creation date, so a later message for the same
            // month replaces the earlier file.
            var filename = $"{lmgMessage.Description.CreationDate:yyyy-MM}.xml";
            var savingPath = new FileInfo(Path.Combine(protocolPath, filename));
            using (var documentStream = new MemoryStream(lmgMessage.Content))
            {
                SaveDocument(savingPath, documentStream);
            }

            return true;
        }

        private CobRecord? FindCompanyById(Guid id)
        {
            if (id == Guid.Empty)
            {
                return null;
            }

            // The repository is opened for this one scan and disposed right after it; more than
            // one matching company makes SingleOrDefault throw.
            using (var lofiRepo = new IsamRepositoryGeneral(DataPath, "LOFI"))
            {
                return lofiRepo.ReadAll().SingleOrDefault(c => c.GetGuid("FI-ORG-ID") == id);
            }
        }

        private string GetProtocolPath(CobRecord company)
        {
            DirectoryInfo protDir = null;
            try
            {
                // DataPath is joined to OneClickDir without an added separator, and FI-NR is
                // padded to five digits, e.g. 42 becomes 00042.
                protDir = new DirectoryInfo($"{DataPath}{Constants.OneClickDir}\\{Constants.DruckserviceDir}\\{company.GetLong("FI-NR"):00000}\\{Constants.ProtokollDir}");
                if (!protDir.Exists)
                {
                    protDir.Create();
                }

                return protDir.FullName;
            }
            catch (Exception e)
            {
                // Any failure while building or creating the folder is rethrown as
                // DirectoryNotFoundException carrying the attempted path and the error message.
                throw new DirectoryNotFoundException($"Fehler beim Abrufen des Firmen-Protokollpfads: {protDir}, Fehler-Meldung: {e.Message}");
            }
        }

        /// <summary>
        /// Replaces any existing file; any failure is rethrown as an IOException whose message
        /// names the path and the error text.
        /// </summary>
        private void SaveDocument(FileInfo savingPath, Stream data)
        {
            try
            {
                if (savingPath.Exists)
                {
                    savingPath.Delete();
                }

                using (var fileStream = savingPath.Create())
                {
                    data.CopyTo(fileStream);
                }
            }
            catch (Exception e)
            {
                throw new IOException($"Druckservice: Faktura-Dokument konnte nicht im Pfad {savingPath} gesichert werden. Fehler-Meldung; {e.Message}");
            }
        }
    }
}
