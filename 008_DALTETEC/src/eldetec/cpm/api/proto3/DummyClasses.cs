/*
 * Three protobuf message types built on the Google.Protobuf runtime: a failure notice with a
 * header and three strings, a checkpoint request with a header, two UUID messages and a list of
 * Checkpoint entries, and a sync request that holds only a header. Each class follows the same
 * cycle. The static Parser creates an empty instance, and MergeFrom(CodedInputStream) hands
 * control to the runtime, which calls back InternalMergeFrom to fill fields tag by tag. WriteTo
 * routes through InternalWriteTo, and CalculateSize must predict exactly the bytes that method
 * emits. Fields left at their defaults (null message, empty string, empty list) are not written,
 * sized or hashed. Tags a class does not handle are kept in an UnknownFieldSet and written back
 * out.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    // --------------------------------------------------------
    // 1) Commands
    // --------------------------------------------------------

    public sealed class NotifyFailedMigrationStateCommand : IMessage<NotifyFailedMigrationStateCommand>, IMessage, IEquatable<NotifyFailedMigrationStateCommand>, IDeepCloneable<NotifyFailedMigrationStateCommand>, IBufferMessage
    {
        /// <summary>
        /// Field numbers enter the wire tag as (number &lt;&lt; 3) | 2, since every field here is
        /// length-delimited. For example, 1 gives 10 and 4 gives 34, which is why InternalMergeFrom
        /// switches on 10, 18, 26 and 34.
        /// </summary>
        public const int HeaderFieldNumber = 1;
        public const int CompanionSystemFieldNumber = 2;
        public const int LastFailedMsgReceivedAtFieldNumber = 3;
        public const int FailedReasonFieldNumber = 4;

        /// <summary>
        /// The factory returns a fresh empty instance for each parse, so separate parses never
        /// share field state.
        /// </summary>
        private static readonly MessageParser<NotifyFailedMigrationStateCommand> _parser =
            new MessageParser<NotifyFailedMigrationStateCommand>(() => new NotifyFailedMigrationStateCommand());

        /// <summary>
        /// Stays null until a tag the switch below does not handle is read; it is then merged,
        /// compared, sized and written like the known fields.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        /// <summary>
        /// Null means the header is absent. The strings start as "", the proto3 default, which is
        /// never written.
        /// </summary>
        private Header header_;
        private string companionSystem_ = "";
        private string lastFailedMsgReceivedAt_ = "";
        private string failedReason_ = "";

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageParser<NotifyFailedMigrationStateCommand> Parser => _parser;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor => CommandsReflection.Descriptor.MessageTypes[38];

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public NotifyFailedMigrationStateCommand()
        {
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public NotifyFailedMigrationStateCommand(NotifyFailedMigrationStateCommand other) : this()
        {
            // The header is cloned so the copy and the original do not share one mutable
            // sub-message. Strings are immutable, so plain assignment is enough for them.
            header_ = other.header_ != null ? other.header_.Clone() : null;
            companionSystem_ = other.companionSystem_;
            lastFailedMsgReceivedAt_ = other.lastFailedMsgReceivedAt_;
            failedReason_ = other.failedReason_;
            // Unknown fields are copied too, so a clone writes the same unrecognised data as its
            // source.
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public NotifyFailedMigrationStateCommand Clone()
        {
            return new NotifyFailedMigrationStateCommand(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public Header Header
        {
            get { return header_; }
            // Accepts null, which clears the field: a null header is skipped by write, size, hash
            // and merge.
            set { header_ = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public string CompanionSystem
        {
            get { return companionSystem_; }
            // CheckNotNull throws ArgumentNullException on null, so "" is the way to clear this
            // field. It also keeps the Length checks below from ever meeting null.
            set { companionSystem_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public string LastFailedMsgReceivedAt
        {
            get { return lastFailedMsgReceivedAt_; }
            set { lastFailedMsgReceivedAt_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public string FailedReason
        {
            get { return failedReason_; }
            set { failedReason_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as NotifyFailedMigrationStateCommand);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public bool Equals(NotifyFailedMigrationStateCommand other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            // object.Equals treats two null headers as equal and exactly one null as unequal
            // before delegating to Header's own Equals.
            if (!object.Equals(Header, other.Header)) return false;
            if (CompanionSystem != other.CompanionSystem) return false;
            if (LastFailedMsgReceivedAt != other.LastFailedMsgReceivedAt) return false;
            if (FailedReason != other.FailedReason) return false;
            // Unknown fields take part in equality, so two messages with identical known fields
            // but different unrecognised data compare unequal.
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in only fields that would be written. Empty strings are
            // skipped, which stays consistent with Equals because equal messages are empty in the
            // same places.
            int hash = 1;
            if (header_ != null) hash ^= Header.GetHashCode();
            if (CompanionSystem.Length != 0) hash ^= CompanionSystem.GetHashCode();
            if (LastFailedMsgReceivedAt.Length != 0) hash ^= LastFailedMsgReceivedAt.GetHashCode();
            if (FailedReason.Length != 0) hash ^= FailedReason.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            // WriteRawMessage calls back into InternalWriteTo below.
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // Fields are written in field-number order, each as a one-byte tag followed by its
            // value, with unknown fields last.
            if (header_ != null)
            {
                // 10 is field 1 with wire type 2. WriteMessage then writes the header's length
                // prefix and its bytes.
                output.WriteRawTag(10);
                output.WriteMessage(Header);
            }
            if (CompanionSystem.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(CompanionSystem);
            }
            if (LastFailedMsgReceivedAt.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(LastFailedMsgReceivedAt);
            }
            if (FailedReason.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(FailedReason);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            // Each term is one tag byte plus the length-prefixed payload; every tag here is below
            // 128, so it fits in one varint byte. For example, CompanionSystem "abc" adds 1 + (1 +
            // 3) = 5. These conditions must match InternalWriteTo exactly, or an enclosing
            // message's length prefix would disagree with the bytes written.
            if (header_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Header);
            if (CompanionSystem.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(CompanionSystem);
            if (LastFailedMsgReceivedAt.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(LastFailedMsgReceivedAt);
            if (FailedReason.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(FailedReason);
            if (_unknownFields != null) size += _unknownFields.CalculateSize();
            return size;
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void MergeFrom(NotifyFailedMigrationStateCommand other)
        {
            if (other == null) return;
            // The header is merged field by field rather than replaced, starting from a new empty
            // Header when this side has none.
            if (other.header_ != null)
            {
                if (header_ == null) Header = new Header();
                Header.MergeFrom(other.Header);
            }
            // Only non-empty values overwrite. FailedReason "x" merged with "" stays "x", so a
            // merge can never clear a string.
            if (other.CompanionSystem.Length != 0) CompanionSystem = other.CompanionSystem;
            if (other.LastFailedMsgReceivedAt.Length != 0) LastFailedMsgReceivedAt = other.LastFailedMsgReceivedAt;
            if (other.FailedReason.Length != 0) FailedReason = other.FailedReason;
            // Unknown fields from both sides are combined, not replaced.
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            // ReadRawMessage drives InternalMergeFrom. Parsing into an already filled instance
            // therefore merges into it instead of resetting it.
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length-limited message,
            // which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // A second occurrence of field 1 merges into the existing Header instead
                        // of replacing it, as protobuf requires for embedded messages.
                        if (header_ == null) Header = new Header();
                        input.ReadMessage(Header);
                        break;
                    case 18:
                        // A later occurrence of a string field overwrites an earlier one, so the
                        // last value wins.
                        CompanionSystem = input.ReadString();
                        break;
                    case 26:
                        LastFailedMsgReceivedAt = input.ReadString();
                        break;
                    case 34:
                        FailedReason = input.ReadString();
                        break;
                    default:
                        // Any other tag is stored whole rather than dropped. This includes a known
                        // field number that arrives with a different wire type, because its tag
                        // then differs.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Carries a header, two UUID sub-messages and an ordered list of Checkpoint entries in fields
    /// 1 to 4.
    /// </summary>
    public sealed class SetCheckpointCommand : IMessage<SetCheckpointCommand>, IMessage, IEquatable<SetCheckpointCommand>, IDeepCloneable<SetCheckpointCommand>, IBufferMessage
    {
        public const int HeaderFieldNumber = 1;
        public const int ApplicationIdFieldNumber = 2;
        public const int ClientIdFieldNumber = 3;
        public const int CheckpointsFieldNumber = 4;

        private static readonly MessageParser<SetCheckpointCommand> _parser =
            new MessageParser<SetCheckpointCommand>(() => new SetCheckpointCommand());

        /// <summary>
        /// Bound to tag 34 (field 4, wire type 2). It writes, sizes and reads each Checkpoint, and
        /// every element goes out with its own tag.
        /// </summary>
        private static readonly FieldCodec<Checkpoint> _repeated_checkpoints_codec =
            FieldCodec.ForMessage(34u, Checkpoint.Parser);

        private UnknownFieldSet _unknownFields;
        private Header header_;
        /// <summary>
        /// Like header_, a null UUID means the field is absent and is skipped on write, size, hash
        /// and merge.
        /// </summary>
        private UUID applicationId_;
        private UUID clientId_;

        // The repeated field "checkpoints"
        private readonly RepeatedField<Checkpoint> checkpoints_ = new RepeatedField<Checkpoint>();

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageParser<SetCheckpointCommand> Parser => _parser;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor => CommandsReflection.Descriptor.MessageTypes[39];

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public SetCheckpointCommand()
        {
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public SetCheckpointCommand(SetCheckpointCommand other) : this()
        {
            header_ = other.header_ != null ? other.header_.Clone() : null;
            applicationId_ = other.applicationId_ != null ? other.applicationId_.Clone() : null;
            clientId_ = other.clientId_ != null ? other.clientId_.Clone() : null;
            // The readonly list may be assigned here because this is a constructor. Cloning it
            // means later adds to the copy leave the original's list unchanged.
            checkpoints_ = other.checkpoints_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public SetCheckpointCommand Clone()
        {
            return new SetCheckpointCommand(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public Header Header
        {
            get { return header_; }
            set { header_ = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public UUID ApplicationId
        {
            get { return applicationId_; }
            set { applicationId_ = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public UUID ClientId
        {
            get { return clientId_; }
            set { clientId_ = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public RepeatedField<Checkpoint> Checkpoints => checkpoints_;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as SetCheckpointCommand);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public bool Equals(SetCheckpointCommand other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (!object.Equals(Header, other.Header)) return false;
            if (!object.Equals(ApplicationId, other.ApplicationId)) return false;
            if (!object.Equals(ClientId, other.ClientId)) return false;
            // The lists are compared element by element, in order.
            if (!checkpoints_.Equals(other.checkpoints_)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (header_ != null) hash ^= Header.GetHashCode();
            if (applicationId_ != null) hash ^= ApplicationId.GetHashCode();
            if (clientId_ != null) hash ^= ClientId.GetHashCode();
            // The list is always mixed into the hash, even when empty, since it is never null.
            hash ^= checkpoints_.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (header_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(Header);
            }
            if (applicationId_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(ApplicationId);
            }
            if (clientId_ != null)
            {
                output.WriteRawTag(26);
                output.WriteMessage(ClientId);
            }
            // An empty list writes nothing. Otherwise each element is written as tag 34, a length
            // and its bytes, after fields 1 to 3.
            checkpoints_.WriteTo(ref output, _repeated_checkpoints_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (header_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Header);
            if (applicationId_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(ApplicationId);
            if (clientId_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(ClientId);
            // Mirrors the write above: one tag byte plus the length-prefixed size for each
            // element, and zero for an empty list.
            size += checkpoints_.CalculateSize(_repeated_checkpoints_codec);
            if (_unknownFields != null) size += _unknownFields.CalculateSize();
            return size;
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void MergeFrom(SetCheckpointCommand other)
        {
            if (other == null) return;
            if (other.header_ != null)
            {
                if (header_ == null) Header = new Header();
                Header.MergeFrom(other.Header);
            }
            if (other.applicationId_ != null)
            {
                if (applicationId_ == null) ApplicationId = new UUID();
                // The UUID is merged into the existing one, or into a new empty UUID when this
                // side has none.
                ApplicationId.MergeFrom(other.ApplicationId);
            }
            if (other.clientId_ != null)
            {
                if (clientId_ == null) ClientId = new UUID();
                ClientId.MergeFrom(other.ClientId);
            }
            // Lists are appended, not replaced: merging 2 checkpoints into a message holding 3
            // gives 5. The cast selects the Add overload that takes a sequence.
            checkpoints_.Add((IEnumerable<Checkpoint>)other.checkpoints_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        if (header_ == null) Header = new Header();
                        input.ReadMessage(Header);
                        break;
                    case 18:
                        // As with the header, repeated occurrences of a UUID field merge into one
                        // instance.
                        if (applicationId_ == null) ApplicationId = new UUID();
                        input.ReadMessage(ApplicationId);
                        break;
                    case 26:
                        if (clientId_ == null) ClientId = new UUID();
                        input.ReadMessage(ClientId);
                        break;
                    case 34:
                        // Reads the Checkpoint at this tag and appends it, so entries from
                        // separate occurrences accumulate in wire order.
                        checkpoints_.AddEntriesFrom(ref input, _repeated_checkpoints_codec);
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A message whose only known field is the header; every other tag read becomes an unknown
    /// field.
    /// </summary>
    public sealed class SendCpmSyncRequestCommand : IMessage<SendCpmSyncRequestCommand>, IMessage, IEquatable<SendCpmSyncRequestCommand>, IDeepCloneable<SendCpmSyncRequestCommand>, IBufferMessage
    {
        public const int HeaderFieldNumber = 1;

        private static readonly MessageParser<SendCpmSyncRequestCommand> _parser =
            new MessageParser<SendCpmSyncRequestCommand>(() => new SendCpmSyncRequestCommand());

        private UnknownFieldSet _unknownFields;
        private Header header_;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageParser<SendCpmSyncRequestCommand> Parser => _parser;

        /// <summary>
        /// Takes the entry at position 40 of the same descriptor list, which must stay aligned with
        /// that list.
        /// </summary>
        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor => CommandsReflection.Descriptor.MessageTypes[40];

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public SendCpmSyncRequestCommand()
        {
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public SendCpmSyncRequestCommand(SendCpmSyncRequestCommand other) : this()
        {
            // The header is cloned so the copy does not share the original's Header instance.
            header_ = other.header_ != null ? other.header_.Clone() : null;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public SendCpmSyncRequestCommand Clone()
        {
            return new SendCpmSyncRequestCommand(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public Header Header
        {
            get { return header_; }
            set { header_ = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as SendCpmSyncRequestCommand);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public bool Equals(SendCpmSyncRequestCommand other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            // Header equality uses the same null handling as the other messages: two nulls are
            // equal, exactly one null is unequal.
            if (!object.Equals(Header, other.Header)) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (header_ != null) hash ^= Header.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (header_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(Header);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            // One tag byte plus the length-prefixed header, written only when the header is
            // present.
            if (header_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Header);
            if (_unknownFields != null) size += _unknownFields.CalculateSize();
            return size;
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void MergeFrom(SendCpmSyncRequestCommand other)
        {
            if (other == null) return;
            if (other.header_ != null)
            {
                if (header_ == null) Header = new Header();
                Header.MergeFrom(other.Header);
            }
            // Unknown fields from both sides are combined, as in the other messages.
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // With a single known tag, an if/else replaces the switch; the behaviour matches
                // the other classes.
                if (tag == 10)
                {
                    if (header_ == null) Header = new Header();
                    input.ReadMessage(Header);
                }
                else
                {
                    // Everything except tag 10 is preserved, so data from fields this class does
                    // not declare survives a parse and a rewrite.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                }
            }
        }
    }
}
