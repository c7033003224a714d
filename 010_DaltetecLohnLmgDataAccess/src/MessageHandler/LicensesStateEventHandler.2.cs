/*
 * Deserializes a protobuf license state event from the raw message content and only logs it.
 * Nothing is stored, and the result comes from GetLastError, which defaults to a result with
 * handleResult true.
 */
using System.IO;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler;

public class LicensesStateEventHandler : LmgMessageHandlerBase
{
	public LicensesStateEventHandler(DaltetecMessageQueueProperty queueProperties)
		: base(queueProperties)
	{
	}

	public override bool HandleMessage(LmgMessageContext lmgMessageContext)
	{
		using MemoryStream responseStream = new MemoryStream(lmgMessageContext.Content);
		LicensesStateEvent response = GenericProtobufSerializer.Deserialize<LicensesStateEvent>(responseStream);
		Log4NetLogger.GetLog4NetLogger(LogFileTypes.HybridLohn).Info(response);
		return GetLastError().GetHandleResult();
	}

	public override ILmgMessageHandleResult GetLastError()
	{
		// The default result is built on the first call and reused afterwards.
		return LastError ?? (LastError = new SocialNetworkMemberUpdateHandleResult(handleResult: true));
	}
}
