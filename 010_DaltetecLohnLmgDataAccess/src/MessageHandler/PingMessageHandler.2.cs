/*
 * Answers a ping by recording a successful test-message state under the handler's data path, and
 * always returns true.
 */
using System;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class PingMessageHandler : LmgMessageHandlerBase
    {
        public PingMessageHandler(DaltetecMessageQueueProperty propertiy):base(propertiy) { }

        public override bool HandleMessage(LmgMessageContext message)
        {
            // A parsable OriginalMessageId is normalized by Guid.ToString to its hyphenated
            // lowercase form; otherwise the message's own MessageId is used as it is.
            var id = Guid.TryParse(message.Description.OriginalMessageId, out var parseResult)
                ? parseResult.ToString()
                : message.Description
                    .MessageId;

            LmgHandlerHelper.SetTestMessageState(
                new TestMessageResultEntity
                {
                    MessageId = id,
                    ReceivedTime = DateTime.Now,
                    IsLmgTestMessage = true
                },
                DataPath,
                LmgCommunitionStates.Success
            );

            return true;
        }
    }
}
