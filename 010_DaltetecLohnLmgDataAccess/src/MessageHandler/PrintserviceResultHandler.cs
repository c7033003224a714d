/*
 * Processes a print-service result message. The message content is read as a zip archive, and its
 * response.xml entry is deserialized into a PrintserviceResponse. The status and timestamps from
 * that response are mapped onto a PrintservicePostkorbParam and written to the Postkorb taken from
 * Postkorb.Current. An optional callback then receives the job id, organization id, description
 * and status as key/value pairs. The handler returns true once both steps have run; failures
 * surface as exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using DALTETEC.OneClick.Contracts.LMG.Printservice;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class PrintserviceResultHandler : GenericMessageHandlerBase
    {
        private readonly Postkorb _postkorb;
        private readonly NotificationCallBackHandler _notificationCallBackHandler;
        private readonly UserdataXml _userdata;


        public PrintserviceResultHandler(string dataPath, UserdataXml userdata,
            NotificationCallBackHandler notificationCallBack)
            : base(dataPath)
        {
            // The Postkorb comes from the static Postkorb.Current rather than from a constructor
            // argument. The check below makes construction fail when it is unavailable, so
            // HandleMessage can use it without a null check.
            _postkorb = Postkorb.Current;
            _userdata = userdata;
            _notificationCallBackHandler = notificationCallBack;
            if (_postkorb == null)
            {
                throw new ArgumentNullException("_postkorb");
            }
        }


        public bool HandleMessage(Daltetec.Lohn.Lmg.DataAccess.Communication.LmgMessageContext lmgMessageContext)
        {
            PrintserviceResponse res;
            using (var stream = new MemoryStream(lmgMessageContext.Content))
            {
                res = GetResponseXmlFromZip(stream);
            }

            var printResult =
                new PrintservicePostkorbParam
                {
                    JobId = res.JobId.ToString("B"),
                };

            // write the result to Lohn Postkorb tabelle 
            switch (res.Status)
            {
                // Status 1 stamps the received time, statuses 2 and 3 stamp the
                // sent-to-print-service time, and any other status carries only status and text.
                // ToOADate stores the time as an OLE Automation date: a double counting days, with
                // the time of day as the fraction.
                case 1:
                    printResult.Received = res.ProcessedOn.ToOADate();
                    printResult.Status = res.Status;
                    printResult.Infotext = res.StatusText;
                    break;
                case 2:
                case 3:
                    printResult.SentPrintservice = res.ProcessedOn.ToOADate();
                    printResult.Status = res.Status;
                    printResult.Infotext = res.StatusText;
                    break;
                default:
                    printResult.Infotext = res.StatusText;
                    printResult.Status = res.Status;
                    break;
            }

            _postkorb.WritePrintserviceEntry(printResult);


            // Do a notification to the consumer client 
            var logs = new List<SerializableKeyValuePair>
            {
                new SerializableKeyValuePair
                {
                    // The job id is trimmed of the braces added by format "B", so listeners
                    // receive the bare GUID text.
                    Key = Constants.JobID,
                    Value = printResult.JobId.Trim(new[] { '{' }).Trim(new[] { '}' }),
                },
                new SerializableKeyValuePair
                {
                    Key = Constants.OrgID,
                    Value = _userdata.OrganizationId.ToString(),
                },
                new SerializableKeyValuePair
                {
                    Key = Constants.Text,
                    Value = _userdata.Description,
                },
                new SerializableKeyValuePair
                {
                    Key = Constants.PrintServiceProcessingState,
                    Value = res.Status.ToString(),
                },
            };

            // The callback is optional. When none was passed, the result is still written to the
            // Postkorb and the method still returns true.
            _notificationCallBackHandler?.Invoke(Constants.DruckAuftrag, NotificationMessageTypes.PrintserviceResult, logs);
            return true;
        }

        /// <summary>
        /// The archive is opened read-only over the caller's stream. The response must be an entry
        /// whose full name is exactly response.xml.
        /// </summary>
        private PrintserviceResponse GetResponseXmlFromZip(MemoryStream data)
        {
            using (var archive = new ZipArchive(data, ZipArchiveMode.Read))
            {
                var entry = archive.GetEntry("response.xml");
                using (var xmlStream = entry?.Open())
                {
                    var serializer = new XmlSerializer(typeof(PrintserviceResponse));
                    var resultObj = serializer.Deserialize(xmlStream);
                    // Anything that does not deserialize to a PrintserviceResponse is rejected
                    // with InvalidDataException instead of being returned as null.
                    if (resultObj is PrintserviceResponse result)
                    {
                        return result;
                    }
                    else
                    {
                        throw new InvalidDataException();
                    }
                }
            }
        }
    }
}
