/*
 * Records that a CPM2 full sync was requested, using a zipped protobuf request. HandleMessage
 * unzips the message content, takes the first *.protobuf file and deserializes it into a
 * FullSyncRequest. UpdateCpmRequestState then marks the first LOOC record with the request state,
 * the time and the organization and tenant ids from the request header, raises a notification and
 * removes a scheduler state file. The update's boolean is only logged, and HandleMessage returns
 * whatever GetLastError yields.
 */
using System;
using System.IO;
using System.Linq;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.DataAccess.ISAM;
using DALTETEC.OneClick.HybridLohn;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using eldetec.cpm.api.proto3.requests;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler;

public class CpmFullSyncRequestHandler : LmgMessageHandlerBase
{
	public CpmFullSyncRequestHandler(DaltetecMessageQueueProperty queueProperties)
		: base(queueProperties)
	{
	}

	public override bool HandleMessage(LmgMessageContext lmgMessageContext)
	{
		// UnzipMessageContent yields a directory path, and only the first *.protobuf match there
		// is used; fileInfo is null when none exists.
		FileInfo fileInfo = new DirectoryInfo(UnzipMessageContent(lmgMessageContext)).GetFiles("*.protobuf").FirstOrDefault();
		if (fileInfo != null)
		{
			FullSyncRequest response;
			using (FileStream stream = File.Open(fileInfo.FullName, FileMode.Open))
			{
				response = ProtoBufSerializer.GetFullSyncRequest(stream);
				Log4NetLogger.GetLog4NetLogger(LogFileTypes.HybridLohn).Info(response);
				bool handleResult = UpdateCpmRequestState(response);
				Log4NetLogger.GetLog4NetLogger().Warn(handleResult);
				// The return value comes from LastError, not from handleResult.
				return GetLastError().GetHandleResult();
			}
		}
		Log4NetLogger.GetLog4NetLogger().Warn("Keine Protobuf-Daten Inhalt wurde geliefert.");
		// Without a protobuf file, LastError records InvalidProtobufData while still carrying
		// handleResult true.
		LastError = new SocialNetworkMemberUpdateHandleResult(handleResult: true, LmgMessageHandleErrorTypes.InvalidProtobufData);
		return GetLastError().GetHandleResult();
	}

	public override ILmgMessageHandleResult GetLastError()
	{
		// Creates a NoError result once and caches it, so later calls return the same instance
		// until LastError is replaced.
		return LastError ?? (LastError = new SocialNetworkMemberUpdateHandleResult(handleResult: true, LmgMessageHandleErrorTypes.NoError));
	}

	private bool UpdateCpmRequestState(FullSyncRequest cpmRequest)
	{
		using LoocRepository loocRepository = new LoocRepository(DataPath);
		// Only the first record from ReadAll is changed; no record leads to the error notification
		// below.
		LegacyLoocRecord legacyLoocRecord = loocRepository.ReadAll().FirstOrDefault();
		if (legacyLoocRecord != null)
		{
			legacyLoocRecord.OcCpm2FullSync = 2L;
			// The format yields a 14-digit number of the form yyyyMMddHHmmss, which fits in a
			// long.
			legacyLoocRecord.OcCpm2FullSyncZeit = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"));
			// Guid.Parse throws on a malformed id before Update runs, so the record stays
			// unwritten in that case.
			legacyLoocRecord.Cpm2OrgId = Guid.Parse(cpmRequest.Header.OrganizationId.Value);
			legacyLoocRecord.TenantId = Guid.Parse(cpmRequest.Header.TenantId.Value);
			string text = "CPM2-FullSync ist aufgefordert.";
			// The notification and log are issued before Update, so they appear even when the
			// update then fails.
			CreateAndSaveMsg(text, NotificationMessageTypes.Cpm2FullSync);
			Log4NetLogger.GetLog4NetLogger(LogFileTypes.HybridLohn).Warn(text, withTrigger: true);
			if (loocRepository.Update(legacyLoocRecord) != MistCodes.RecordUpdated)
			{
				return false;
			}
			// After a successful update, the scheduler's full-sync state file under DataPath is
			// removed; a missing file still counts as success.
			string text2 = Path.Combine(DataPath, Constants.Scheduler, Constants.Cpm2FullSyncStateFilename);
			if (!File.Exists(text2))
			{
				return true;
			}
			try
			{
				// A failed delete is only logged and the method still returns true, because the
				// record is already updated.
				File.Delete(text2);
			}
			catch (Exception ex)
			{
				Log4NetLogger.GetLog4NetLogger(LogFileTypes.HybridLohn).Warn(ex, withTrigger: true);
			}
			return true;
		}
		string text3 = "CPM2-FullSync ist aufgefordert-->Leider ist ein Fehler beim Looc Aktualisieren aufgetreten!";
		CreateAndSaveMsg(text3, NotificationMessageTypes.Cpm2FullSync);
		Log4NetLogger.GetLog4NetLogger(LogFileTypes.HybridLohn).Warn(text3 + "Looc ist nicht lesebar.", withTrigger: true);
		return false;
	}
}
