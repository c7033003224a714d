/*
 * Deserializes a protobuf license change event and picks the first license with id 1100 or 1200.
 * It stores that license's enabled state in the first LOOC record's online flag, 1 for enabled and
 * 2 for disabled. Each outcome, including a missing license or a missing record, produces a user
 * notification through CreateMsg and a log entry. When a license is found, the update result is
 * only logged and the return value comes from GetLastError.
 */
using System;
using System.IO;
using System.Linq;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.DataAccess.ISAM;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler;

public class LicensesChangeEventHandler : LmgMessageHandlerBase
{
	public LicensesChangeEventHandler(DaltetecMessageQueueProperty queueProperties)
		: base(queueProperties)
	{
	}

	public override bool HandleMessage(LmgMessageContext lmgMessageContext)
	{
		using MemoryStream responseStream = new MemoryStream(lmgMessageContext.Content);
		LicensesChangeEvent licensesChangeEvent = GenericProtobufSerializer.Deserialize<LicensesChangeEvent>(responseStream);
		Log4NetLogger.GetLog4NetLogger(LogFileTypes.HybridLohn).Info(licensesChangeEvent);
		// Other licenses are ignored; when both ids are present, the one listed first wins.
		License license = licensesChangeEvent.Licenses.FirstOrDefault((License x) => x.LicenseId == 1100 || x.LicenseId == 1200);
		if (license == null)
		{
			string text = "Sie haben eine Lizenz-Information erhalten. Sie enthält leider keine Online-Lohn-Lizenz-Information!";
			CreateMsg(text);
			Log4NetLogger.GetLog4NetLogger().Warn(text);
			// This path returns false directly, without going through GetLastError.
			return false;
		}
		bool handleResult = UpdateLizenzState(license);
		Log4NetLogger.GetLog4NetLogger().Warn(handleResult);
		return GetLastError().GetHandleResult();
	}

	public override ILmgMessageHandleResult GetLastError()
	{
		// Creates the default result once and caches it in LastError.
		return LastError ?? (LastError = new SocialNetworkMemberUpdateHandleResult(handleResult: true));
	}

	private bool UpdateLizenzState(License license)
	{
		using LoocRepository loocRepository = new LoocRepository(DataPath);
		LegacyLoocRecord legacyLoocRecord = loocRepository.ReadAll().FirstOrDefault();
		if (legacyLoocRecord != null)
		{
			string text = "aktiviert";
			if (license.Enabled)
			{
				legacyLoocRecord.OcLLohnOnLineAktiv = 1L;
			}
			else
			{
				// For a disabled license the word gains the "de" prefix, so license 1200 disabled
				// gives "Ihre Lizenz (1200) ist erfolgreich deaktiviert".
				text = "de" + text;
				legacyLoocRecord.OcLLohnOnLineAktiv = 2L;
			}
			string text2 = $"Ihre Lizenz ({license.LicenseId}) ist erfolgreich {text}";
			CreateMsg(text2);
			Log4NetLogger.GetLog4NetLogger(LogFileTypes.HybridLohn).Warn(text2);
			// The success message is sent before Update, so it appears even when the update fails.
			return loocRepository.Update(legacyLoocRecord) == MistCodes.RecordUpdated;
		}
		string text3 = "Es gibt keinen LoocEintrag für Aktualisierung Ihre Lizenz-Information!!";
		CreateMsg(text3);
		Log4NetLogger.GetLog4NetLogger(LogFileTypes.HybridLohn).Warn(text3);
		return false;
	}

	private void CreateMsg(string msg)
	{
		// Each notification gets a new GUID as MsgId and the local time of receipt, and is typed
		// as NotificationMsg.
		CreateNotification(new NotificationDto
		{
			IncommingTimeStamp = DateTime.Now,
			Msg = msg,
			MsgId = Guid.NewGuid().ToString(),
			NotificationMessage = NotificationMessageTypes.NotificationMsg
		});
	}
}
