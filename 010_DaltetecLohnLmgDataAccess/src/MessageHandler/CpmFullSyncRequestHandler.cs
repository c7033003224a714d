/*
 * Handles a CPM full-sync request. The message content is unpacked, the first .protobuf file found
 * is parsed into a FullSyncRequest, and UpdateCpmRequestState writes a full-sync flag, a timestamp
 * and the organization and tenant ids from the request header into the first Looc record. After a
 * successful update, any existing CPM2 full-sync state file in the scheduler folder is deleted.
 * The value returned comes from GetLastError, not from the update's own bool, which is only
 * logged.
 */
using System;
using System.IO;
using System.Linq;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG.PuZ;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.DataAccess;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.HybridLohn;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using eldetec.cpm.api.proto3.requests;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class CpmFullSyncRequestHandler : LmgMessageHandlerBase
    {
        public CpmFullSyncRequestHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
        }

        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            var pathName = UnzipMessageContent(lmgMessageContext);
            var di = new DirectoryInfo(pathName);
            // Only the first *.protobuf file in the unpacked folder is read; any others are
            // ignored.
            var fileEntry = di.GetFiles("*.protobuf").FirstOrDefault();
            if (fileEntry != null)
            {
                using (FileStream fs = File.Open(fileEntry.FullName, FileMode.Open))
                {
                    var cpmRequest = ProtoBufSerializer.GetFullSyncRequest(fs);
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Info(cpmRequest);
                    var updateResult = UpdateCpmRequestState(cpmRequest);
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Error).Warn(updateResult);
                    // The bool from UpdateCpmRequestState reaches only the warning log above; the
                    // result returned here is whatever GetLastError holds or creates.
                    return GetLastError().GetHandleResult();
                }
            }
            Log4NetLogger.GetLog4NetLogger(LogFileTypes.Error).Warn("Keine Protobuf-Daten Inhalt wurde geliefert.");
            // A missing .protobuf file is recorded as InvalidProtobufData, and that result is what
            // GetHandleResult reports.
            this.LastError = new SocialNetworkMemberUpdateHandleResult(true, LmgMessageHandleErrorTypes.InvalidProtobufData);
            return GetLastError().GetHandleResult();
        }

        public override ILmgMessageHandleResult GetLastError()
        {
            // The first call with no stored result creates a NoError result and keeps it in
            // LastError for later calls.
            return this.LastError ?? (this.LastError =
                new SocialNetworkMemberUpdateHandleResult(true, LmgMessageHandleErrorTypes.NoError));
        }

        /// <summary>
        /// Returns false when the Looc store yields no record or its update does not return
        /// MistCodes.Ok, and true otherwise, even if deleting the state file fails. Guid.Parse
        /// throws FormatException for header ids that are not GUIDs, and nothing here catches it.
        /// </summary>
        private bool UpdateCpmRequestState(FullSyncRequest cpmRequest)
        {
            using (var looc = new LoocRepository(DataPath))
            {
                // oC_CPM-Parameter finden.
                var loocRecord = looc.ReadAll().FirstOrDefault();
                if (loocRecord != null)
                {
                    loocRecord.OcCpm2FullSync = 2L;
                    // Local time as a 14-digit number in year, month, day, hour, minute, second
                    // order, so a later moment always gives a larger value.
                    loocRecord.OcCpm2FullSyncZeit = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    loocRecord.Cpm2OrgId = Guid.Parse(cpmRequest.Header.OrganizationId.Value);
                    loocRecord.TenantId = Guid.Parse(cpmRequest.Header.TenantId.Value);

                    var message = "CPM2-FullSync ist aufgefordert.";
                    // The notification is saved before looc.Update runs, so it exists even when
                    // the update then fails.
                    this.CreateAndSaveMsg(message, NotificationMessageTypes.FullSyncRequestCpm);
                    Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Warn(message, true);
                    var looktUpdateResult = looc.Update(loocRecord) == MistCodes.Ok;
                    if (!looktUpdateResult)
                    {
                        return false;
                    }
                    var cpm2StateFileName = Path.Combine(this.DataPath, Constants.Scheduler, Constants.Cpm2FullSyncStateFilename);
                    // A missing state file means there is nothing to remove, and the request
                    // counts as applied.
                    if (!File.Exists(cpm2StateFileName))
                    {
                        return true;
                    }

                    try
                    {
                        File.Delete(cpm2StateFileName);
                    }
                    catch (Exception e)
                    {
                        // A failed delete is only logged; the method still reports success.
                        Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Warn(e, true);
                    }
                    return true;
                }
                // Reached only when ReadAll returns no record at all.
                var message_ = "CPM2-FullSync ist aufgefordert-->Leider ist ein Fehler beim Looc Aktualisieren aufgetreten!";
                this.CreateAndSaveMsg(message_, NotificationMessageTypes.FullSyncRequestCpm);
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack)
                    .Warn(message_ + "Looc ist nicht lesebar.", true);
                return false;
            }
        }
    }
}
