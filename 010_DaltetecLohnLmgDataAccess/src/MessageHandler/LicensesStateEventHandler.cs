/*
 * Deserializes a licence state event from the raw message content as protobuf and logs it, with no
 * further use. When deserialization succeeds, the returned value comes from GetLastError.
 */
using System.IO;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.MessageHandleResults;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler
{
    public class LicensesStateEventHandler : LmgMessageHandlerBase
    {
        public LicensesStateEventHandler(DaltetecMessageQueueProperty queueProperties) : base(queueProperties)
        {
        }

        public override bool HandleMessage(LmgMessageContext lmgMessageContext)
        {
            using (MemoryStream ms = new MemoryStream(lmgMessageContext.Content))
            {
                LicensesStateEvent? stateMsg =
                    GenericProtobufSerializer.Deserialize<LicensesStateEvent>(ms);
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.Dokumentenstack).Info(stateMsg);
                return GetLastError().GetHandleResult();
            }
        }

        /// <summary>
        /// Returns the stored result, or creates and stores a NoError result on first use.
        /// </summary>
        public override ILmgMessageHandleResult GetLastError()
        {
            return this.LastError ?? (this.LastError =
                new SocialNetworkMemberUpdateHandleResult(true, LmgMessageHandleErrorTypes.NoError));
        }
    }
}
