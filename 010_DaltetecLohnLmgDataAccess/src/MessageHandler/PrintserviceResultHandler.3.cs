/*
 * Reads a print service result zip, deserializes its response.xml into a PrintserviceResponse and
 * writes one Postkorb print service entry whose date field depends on the status. The caller
 * supplies and owns the Postkorb, and the handler holds nothing of its own to release.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using DALTETEC.OneClick.Contracts.LMG.Printservice;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class PrintserviceResultHandler : ILmgMessageHandler, IDisposable
    {
        private readonly Postkorb _postkorb;

        public PrintserviceResultHandler(Postkorb postkorb)
        {
            if (postkorb == null)
            {
                throw new ArgumentNullException(nameof(postkorb));
            }
            _postkorb = postkorb;
        }

        /// <summary>
        /// The memory stream is closed as soon as the response is read, since only the deserialized
        /// object is used afterwards. Exceptions from reading or writing propagate to the caller;
        /// otherwise the result is always true.
        /// </summary>
        public bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            PrintserviceResponse response;
            using (var stream = new MemoryStream(lmgMessageContext.Content))
            {
             
                response = GetResponseXmlFromZip(stream);
            }

            // JobId is written in the braced Guid format whatever the status.
            var postkorbEntry = new PrintservicePostkorbParam()
                {
                    JobId = response.JobId.ToString("B"),
                };

            // Status 1 stores ProcessedOn as Received, and statuses 2 and 3 store it as
            // SentPrintservice. Any other status records only the status and text, leaving both
            // dates unset.
            switch (response.Status)
            {
                case 1:
                    postkorbEntry.Received = response.ProcessedOn.ToOADate();
                    postkorbEntry.Status = response.Status;
                    postkorbEntry.Infotext = response.StatusText;
                    break;
                case 2:
                    postkorbEntry.SentPrintservice = response.ProcessedOn.ToOADate();
                    postkorbEntry.Status = response.Status;
                    postkorbEntry.Infotext = response.StatusText;
                    break;
                case 3:
                    postkorbEntry.SentPrintservice = response.ProcessedOn.ToOADate();
                    postkorbEntry.Status = response.Status;
                    postkorbEntry.Infotext = response.StatusText;
                    break;
                default:
                    postkorbEntry.Infotext = response.StatusText;
                    postkorbEntry.Status = response.Status;
                    break;
            }

            _postkorb.WritePrintserviceEntry(postkorbEntry);
            return true;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Opens the entry named exactly response.xml. A deserialized result that is not a
        /// PrintserviceResponse becomes an InvalidDataException.
        /// </summary>
        private PrintserviceResponse GetResponseXmlFromZip(MemoryStream data)
        {
            using (var zipData = new ZipArchive(data, ZipArchiveMode.Read))
            {
                using (var input = zipData.GetEntry("response.xml")?.Open())
                {
                    var serializer = new XmlSerializer(typeof(PrintserviceResponse));
                    var response = serializer.Deserialize(input) as PrintserviceResponse;
                    if (response == null)
                    {
                        throw new InvalidDataException();
                    }

                    return response;
                }
            }
        }
    }
}
