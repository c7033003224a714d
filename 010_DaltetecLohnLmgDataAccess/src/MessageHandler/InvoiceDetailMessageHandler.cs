/*
 * Stores invoice (Faktura) archives delivered as zipped message content. HandleMessage rejects
 * empty content and lists the archive entries so that empty archives are skipped. It then extracts
 * the content through ZipHelper, using a per-message temp path and a target folder inside the
 * Faktura directory. GetFakturaPath builds that directory from DataPath and the OneClickDir and
 * FakturaDir constants, and creates it on demand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using DALTETEC.OneClick.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;
using DALTETEC.OneClick.Zip;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class InvoiceDetailMessageHandler : LmgMessageHandlerBase
    {
        public InvoiceDetailMessageHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
        }

        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            // Null or empty content returns false. An archive without entries returns true below,
            // so only missing content counts as a failure.
            if (lmgMessageContext.Content == null || lmgMessageContext.Content.Length == 0)
            {
                return false;
            }
            List<ZipArchiveEntry> zEntries = new List<ZipArchiveEntry>();
            string tempPath = string.Empty;
            string invoicesPath = string.Empty;
            string unzipPath = string.Empty;

            using (var zArchiveMemeoryStream = new MemoryStream(lmgMessageContext.Content))
            {
                zEntries = ZipHelper.GetZipEntries(zArchiveMemeoryStream);
            }
            if (zEntries.Count == 0) return true;

            // The temp path includes the message id, so each message gets its own. The target
            // folder name is the creation date as year-month-day, an underscore, and the message
            // id.
            tempPath = Path.Combine(Path.GetTempPath(), "Faktura_" + lmgMessageContext.Description.MessageId);
            unzipPath = Path.Combine(GetFakturaPath(), String.Format("{0:yyyy-MM-dd_}{1}", lmgMessageContext.Description.CreationDate, lmgMessageContext.Description.MessageId));
            ZipHelper.UnzipLmgMessageContent(tempPath, unzipPath, lmgMessageContext.Content);
            return true;
        }


        private string GetFakturaPath()
        {
            DirectoryInfo fatkuraDir = null;
            try
            {
                fatkuraDir = new DirectoryInfo(Path.Combine(DataPath, Constants.OneClickDir) + "\\"
                                                         + Constants.FakturaDir
                                                         );
                if (!fatkuraDir.Exists)
                {
                    fatkuraDir.Create();
                }

                return fatkuraDir.FullName;
            }
            catch (Exception ex)
            {
                // Any failure while building or creating the folder becomes a
                // DirectoryNotFoundException with the original exception as inner exception. The
                // path shows as empty text when the DirectoryInfo itself could not be built.
                throw new DirectoryNotFoundException(string.
                    Format("Fehler beim Abrufen des DORRINEX Online-Fakturapfads: {0}, verwendeter Lohn-Datenpfad: {1}, Fehler-Meldung: {2}",
                            fatkuraDir, DataPath, ex.Message), ex);
            }
        }
    }
}
