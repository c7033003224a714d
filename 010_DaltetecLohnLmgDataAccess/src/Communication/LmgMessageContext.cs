/*
 * Wraps a message's description and raw bytes together with where the message came from and,
 * optionally, the queue settings to use for it. Two contexts count as equal when their
 * descriptions carry the same message id.
 */
using System;
using Dorrinex.Service.MessageGateway.Contract;

namespace Daltetec.Lohn.Lmg.DataAccess.Communication
{
    public class LmgMessageContext : IEquatable<LmgMessageContext>
    {
        /// <summary>
        /// Leaves the queue properties null, so consumers of a context built this way must cope
        /// with their absence.
        /// </summary>
        public LmgMessageContext(MessageDescription description, byte[] content, LmgMessageSourceTypes messageSrc)
        {
            Description = description;
            Content = content;
            MessageSource = messageSrc;
            MessageQueueProperties = null;
        }
        /// <summary>
        /// The source defaults to a message from the local Lmg when the caller does not pass one.
        /// </summary>
        public LmgMessageContext(MessageDescription description, byte[] content, DaltetecMessageQueueProperty messageQueueProperties, LmgMessageSourceTypes messageSrc = LmgMessageSourceTypes.MessageFromLocalLmg)
        {
            Description = description;
            Content = content;
            MessageSource = messageSrc;
            MessageQueueProperties = messageQueueProperties;
        }
        public MessageDescription Description { get; }
        public byte[] Content { get; }
        public LmgMessageSourceTypes MessageSource { get; }
        public DaltetecMessageQueueProperty MessageQueueProperties { get; }
        /// <summary>
        /// Content, source and queue properties play no part in the comparison. A context without a
        /// description is equal to nothing, not even to itself.
        /// </summary>
        public bool Equals(LmgMessageContext other)
        {
            if (other?.Description == null || Description == null)
            { return false; }
            return other.Description.MessageId == Description.MessageId;
        }
    }

    public class DeleteMessageContext
    {
        public string    MsgId       { get; set; }
        public string    MessageType { get; set; }
    }
}
