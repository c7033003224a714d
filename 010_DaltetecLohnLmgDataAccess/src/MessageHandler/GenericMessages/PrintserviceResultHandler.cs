/*
 * Turns a print service response, delivered as a zipped LMG message, into a Postkorb entry.
 * HandleMessage reads response.xml from the archive and deserializes it as a PrintserviceResponse.
 * It then maps the status, status text and timestamp into a PrintservicePostkorbParam and writes
 * it to the Postkorb. The Postkorb comes from Postkorb.Current at construction and is disposed
 * together with this handler.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages
{
    public class PrintserviceResultHandler : ILmgMessageHandler, IDisposable
    {
        private readonly Postkorb _postkorb;

        public PrintserviceResultHandler()
        {
            // Construction fails when no current Postkorb exists, so a handler never holds a null
            // one.
            _postkorb = Postkorb.Current;
            if (_postkorb == null)
                throw new ArgumentNullException(nameof(_postkorb));
        }

        public bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            DALTETEC.OneClick.Contracts.LMG.Printservice.PrintserviceResponse response;

            using (var ms = new MemoryStream(lmgMessageContext.Content))
            {
                response = GetResponseXmlFromZip(ms);
            }

            var printserviceParam = new PrintservicePostkorbParam
            {
                JobId = response.JobId.ToString("B")
            };

            switch (response.Status)
            {
                // Status 1 stores the time in Received, while 2 and 3 store it in
                // SentPrintservice. Any other status sets no date. ToOADate turns midnight of
                // 1899-12-30 into 0.0.
                case 1:
                    printserviceParam.Received = response.ProcessedOn.ToOADate();
                    printserviceParam.Status = response.Status;
                    printserviceParam.Infotext = response.StatusText;
                    break;
                case 2:
                    printserviceParam.SentPrintservice = response.ProcessedOn.ToOADate();
                    printserviceParam.Status = response.Status;
                    printserviceParam.Infotext = response.StatusText;
                    break;
                case 3:
                    printserviceParam.SentPrintservice = response.ProcessedOn.ToOADate();
                    printserviceParam.Status = response.Status;
                    printserviceParam.Infotext = response.StatusText;
                    break;
                default:
                    printserviceParam.Infotext = response.StatusText;
                    printserviceParam.Status = response.Status;
                    break;
            }


            _postkorb.WritePrintserviceEntry(printserviceParam);

            // True is returned whenever the write call completes, and exceptions propagate to the
            // caller.
            return true;
        }

        public void Dispose()
        {
            // This disposes the Postkorb object taken from Postkorb.Current in the constructor.
            _postkorb.Dispose();
        }

        /// <summary>
        ///     Extract xml from zip file and deserialize it into an PrintserviceResponse object.
        /// </summary>
        private DALTETEC.OneClick.Contracts.LMG.Printservice.PrintserviceResponse GetResponseXmlFromZip(MemoryStream data)
        {
            // Disposing the archive also disposes the MemoryStream, because leaveOpen defaults to
            // false.
            using (var archive = new ZipArchive(data, ZipArchiveMode.Read))
            {
                // A missing response.xml entry gives a null stream here rather than an exception.
                using (var stream = archive.GetEntry("response.xml")?.Open())
                {
                    var ser = new XmlSerializer(typeof(DALTETEC.OneClick.Contracts.LMG.Printservice.PrintserviceResponse));
                    // A deserialized object of any other type causes InvalidDataException.
                    if (ser.Deserialize(stream) is DALTETEC.OneClick.Contracts.LMG.Printservice.PrintserviceResponse response)
                        return response;
                    throw new InvalidDataException();
                }
            }
        }
    }
}
