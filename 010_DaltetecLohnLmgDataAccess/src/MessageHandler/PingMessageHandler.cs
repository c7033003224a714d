/*
 * Answers a ping by recording a successful test-message result under DataPath.
 */
using System;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using Daltetec.Lohn.Lmg.DataAccess.Helper;

namespace Daltetec.Lohn.Lmg.DataAccess.Messagehandler
{
    public class PingMessageHandler : LmgMessageHandlerBase
    {
        public PingMessageHandler(DaltetecMessageQueueProperty propertiy):base(propertiy)
        {
        }
        public override bool HandleMessage(LmgMessageContext message)
        {
            // Uses OriginalMessageId when it parses as a GUID, re-rendered in the standard
            // lowercase hyphenated form, and falls back to the message's own MessageId otherwise.
            var messageResultEntry =new TestMessageResultEntity
            {
                MessageId = Guid.TryParse(message.Description.OriginalMessageId, out Guid messageId) ? messageId.ToString() : message.Description.MessageId,
                ReceivedTime = DateTime.Now,
                IsLmgTestMessage = true
            };

            LmgHandlerHelper.SetTestMessageState(messageResultEntry, DataPath, LmgCommunitionStates.Success);
            return true;
        }
    }
}
