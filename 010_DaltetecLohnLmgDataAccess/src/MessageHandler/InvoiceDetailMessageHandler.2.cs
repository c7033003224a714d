/*
 * Handles invoice update messages by passing their zipped content, with a temp file name and a
 * target path below the OneClick Faktura directory of the data path, to ZipHelper. Null or empty
 * content counts as failure. Content whose entry list is empty counts as success, and nothing is
 * unpacked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Zip;
using Daltetec.Lohn.Lmg.DataAccess.Communication;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    using System.IO.Compression;
    
    public class InvoiceDetailMessageHandler : LmgMessageHandlerBase
    {
        public InvoiceDetailMessageHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties) { }
        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            if (lmgMessageContext.Content == null || lmgMessageContext.Content.Length == 0)
            {
                return false;
            }

            var zipEntries = new List<ZipArchiveEntry>();
            var zipFile = string.Empty;
            var tempFile = string.Empty;
            using (var memoryStream = new MemoryStream(lmgMessageContext.Content))
            {
                zipEntries = ZipHelper.GetZipEntries(memoryStream);
            }

            if (zipEntries.Count == 0)
            {
                return true;
            }

            // The temp name depends only on the message id. The target name is the creation date
            // in yyyy-MM-dd_ form followed by the message id, so the same message always maps to
            // the same two paths.
            var tempFileName = $"Faktura_{lmgMessageContext.Description.MessageId}";
            tempFile = Path.Combine(Path.GetTempPath(), tempFileName);

            var outFilenameDateString =
                $"{lmgMessageContext.Description.CreationDate:yyyy-MM-dd_}{lmgMessageContext.Description.MessageId}";
            zipFile = Path.Combine(GetFakturaPath(), outFilenameDateString);

            ZipHelper.UnzipLmgMessageContent(tempFile, zipFile, lmgMessageContext.Content);

            return true;
        }

        private string GetFakturaPath()
        {
            DirectoryInfo fakPath = null;
            try
            {
                // Plain string concatenation, so no separator is added between DataPath and
                // Constants.OneClickDir. The directory is created when absent, and any failure is
                // rethrown as DirectoryNotFoundException carrying only the original message text.
                var path = DataPath + Constants.OneClickDir + "\\" + Constants.FakturaDir;
                fakPath = new DirectoryInfo(path);
                if (!fakPath.Exists)
                {
                    fakPath.Create();
                }

                return fakPath.FullName;
            }
            catch (Exception e)
            {
                var errorMsg = $"Fehler beim Abrufen des OneClick-Fakturapfads: {fakPath}, Fehler-Meldung: {e.Message}";
                throw new DirectoryNotFoundException(errorMsg);
            }
        }
    }
}
