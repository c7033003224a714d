/*
 * Defines three Protocol Buffers message classes for commands. One sets a process's firm and
 * client delivery dates, each with an option value. The other two deactivate a business unit or a
 * business unit group identified by a UUID, and every class also carries a Header. In each class,
 * setters fill private fields; WriteTo passes the message to the library, which calls
 * InternalWriteTo to emit each set field as a tag plus payload in ascending field order, and
 * CalculateSize must predict exactly those bytes. Parsing runs the other way: Parser or
 * MergeFrom(CodedInputStream) lead into InternalMergeFrom, which dispatches on tags and keeps
 * unrecognized data in _unknownFields so it is written back out. Clone, Equals, GetHashCode,
 * MergeFrom and the wire methods all walk the same field set, so a new field must be handled in
 * each of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace eldetec.cpm.api.proto3 {

  #region Messages
  /// <summary>
  /// Command with six fields: Header, process UUID, firm and client LocalDate values, and two
  /// Delivery_date_option enums. A null sub-message means that field is absent, and an option equal
  /// to NonWkPlanned is treated as unset throughout the class.
  /// </summary>
  public sealed class AdjustProcessDeliveryDatesCommand : pb::IMessage<AdjustProcessDeliveryDatesCommand>, pb::IBufferMessage {
    /// <summary>
    /// One parser shared by all callers; its factory makes a fresh empty command for every parse,
    /// which the library then fills through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<AdjustProcessDeliveryDatesCommand> _parser = new pb::MessageParser<AdjustProcessDeliveryDatesCommand>(() => new AdjustProcessDeliveryDatesCommand());
    /// <summary>
    /// Collects fields read from the wire whose tags this class does not handle; stays null until
    /// one is seen, and is written back after the known fields, so such data survives a
    /// parse-then-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AdjustProcessDeliveryDatesCommand> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the message list of the Commands file descriptor;
      // index 29 binds this class to that slot, so the result is only right while that list keeps
      // its order.
      get { return global::eldetec.cpm.api.proto3.CommandsReflection.Descriptor.MessageTypes[29]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AdjustProcessDeliveryDatesCommand() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AdjustProcessDeliveryDatesCommand(AdjustProcessDeliveryDatesCommand other) : this() {
      header_ = other.header_ != null ? other.header_.Clone() : null;
      processId_ = other.processId_ != null ? other.processId_.Clone() : null;
      firmDeliveryDate_ = other.firmDeliveryDate_ != null ? other.firmDeliveryDate_.Clone() : null;
      firmDeliveryDateOption_ = other.firmDeliveryDateOption_;
      clientDeliveryDate_ = other.clientDeliveryDate_ != null ? other.clientDeliveryDate_.Clone() : null;
      clientDeliveryDateOption_ = other.clientDeliveryDateOption_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AdjustProcessDeliveryDatesCommand Clone() {
      // Returns an independent deep copy built by the copy constructor.
      return new AdjustProcessDeliveryDatesCommand(this);
    }

    /// <summary>Field number for the "header" field.</summary>
    public const int HeaderFieldNumber = 1;
    /// <summary>
    /// Null means no header; InternalWriteTo, CalculateSize, GetHashCode and MergeFrom all skip the
    /// field in that case.
    /// </summary>
    private global::eldetec.cpm.api.proto3.Header header_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.Header Header {
      get { return header_; }
      set {
        // No null check: assigning null clears the field, so it is then neither written nor
        // counted in the size.
        header_ = value;
      }
    }

    /// <summary>Field number for the "process_id" field.</summary>
    public const int ProcessIdFieldNumber = 2;
    /// <summary>
    /// Same null-means-absent rule as header_; MergeFrom and parsing create an empty UUID here on
    /// demand before filling it.
    /// </summary>
    private global::eldetec.cpm.api.proto3.UUID processId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.UUID ProcessId {
      get { return processId_; }
      set {
        processId_ = value;
      }
    }

    /// <summary>Field number for the "firm_delivery_date" field.</summary>
    public const int FirmDeliveryDateFieldNumber = 3;
    private global::eldetec.cpm.api.proto3.LocalDate firmDeliveryDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.LocalDate FirmDeliveryDate {
      get { return firmDeliveryDate_; }
      set {
        firmDeliveryDate_ = value;
      }
    }

    /// <summary>Field number for the "firm_delivery_date_option" field.</summary>
    public const int FirmDeliveryDateOptionFieldNumber = 4;
    /// <summary>
    /// Starts at NonWkPlanned, the value this class treats as unset: while it holds that value it
    /// is not written, not hashed and not copied by MergeFrom.
    /// </summary>
    private global::eldetec.cpm.api.proto3.Delivery_date_option firmDeliveryDateOption_ = global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.Delivery_date_option FirmDeliveryDateOption {
      get { return firmDeliveryDateOption_; }
      set {
        firmDeliveryDateOption_ = value;
      }
    }

    /// <summary>Field number for the "client_delivery_date" field.</summary>
    public const int ClientDeliveryDateFieldNumber = 5;
    private global::eldetec.cpm.api.proto3.LocalDate clientDeliveryDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.LocalDate ClientDeliveryDate {
      get { return clientDeliveryDate_; }
      set {
        clientDeliveryDate_ = value;
      }
    }

    /// <summary>Field number for the "client_delivery_date_option" field.</summary>
    public const int ClientDeliveryDateOptionFieldNumber = 6;
    /// <summary>
    /// Same default and same skip rules as the firm option, applied to field 6.
    /// </summary>
    private global::eldetec.cpm.api.proto3.Delivery_date_option clientDeliveryDateOption_ = global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.Delivery_date_option ClientDeliveryDateOption {
      get { return clientDeliveryDateOption_; }
      set {
        clientDeliveryDateOption_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast turns null or any object of another type into null, which the typed overload
      // answers with false.
      return Equals(other as AdjustProcessDeliveryDatesCommand);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AdjustProcessDeliveryDatesCommand other) {
      // Comparing with null is always false.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same instance short-circuits to true without walking the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals lets two nulls match and makes a null against a set sub-message a mismatch;
      // otherwise the sub-message's own Equals decides.
      if (!object.Equals(Header, other.Header)) return false;
      if (!object.Equals(ProcessId, other.ProcessId)) return false;
      if (!object.Equals(FirmDeliveryDate, other.FirmDeliveryDate)) return false;
      if (FirmDeliveryDateOption != other.FirmDeliveryDateOption) return false;
      if (!object.Equals(ClientDeliveryDate, other.ClientDeliveryDate)) return false;
      if (ClientDeliveryDateOption != other.ClientDeliveryDateOption) return false;
      // Unknown fields also take part, so two commands that differ only in unrecognized wire data
      // are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each set field. Unset fields add nothing, so a command
      // with nothing set hashes to 1, matching Equals, which treats all such commands as equal.
      int hash = 1;
      if (header_ != null) hash ^= Header.GetHashCode();
      if (processId_ != null) hash ^= ProcessId.GetHashCode();
      if (firmDeliveryDate_ != null) hash ^= FirmDeliveryDate.GetHashCode();
      if (FirmDeliveryDateOption != global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned) hash ^= FirmDeliveryDateOption.GetHashCode();
      if (clientDeliveryDate_ != null) hash ^= ClientDeliveryDate.GetHashCode();
      if (ClientDeliveryDateOption != global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned) hash ^= ClientDeliveryDateOption.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging; this is not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the message to the library, which reaches InternalWriteTo through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (header_ != null) {
        // Tag = (field number << 3) | wire type, so field 1, length-delimited (type 2), gives (1
        // << 3) | 2 = 10; WriteMessage then writes the header's length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Header);
      }
      if (processId_ != null) {
        // Field 2, length-delimited: (2 << 3) | 2 = 18.
        output.WriteRawTag(18);
        output.WriteMessage(ProcessId);
      }
      if (firmDeliveryDate_ != null) {
        // Field 3, length-delimited: (3 << 3) | 2 = 26.
        output.WriteRawTag(26);
        output.WriteMessage(FirmDeliveryDate);
      }
      // A NonWkPlanned option is left out entirely, so a reader sees no field 4 and keeps its own
      // default.
      if (FirmDeliveryDateOption != global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned) {
        // Field 4 as a varint (wire type 0): (4 << 3) | 0 = 32, followed by the option's integer
        // value.
        output.WriteRawTag(32);
        output.WriteEnum((int) FirmDeliveryDateOption);
      }
      if (clientDeliveryDate_ != null) {
        // Field 5, length-delimited: (5 << 3) | 2 = 42.
        output.WriteRawTag(42);
        output.WriteMessage(ClientDeliveryDate);
      }
      if (ClientDeliveryDateOption != global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned) {
        // Field 6 as a varint: (6 << 3) | 0 = 48.
        output.WriteRawTag(48);
        output.WriteEnum((int) ClientDeliveryDateOption);
      }
      // Unknown fields go last, after every known field, in the form they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must count exactly the bytes InternalWriteTo emits. Every tag here is below 128, so its
      // varint takes one byte, which is the leading 1 in each sum.
      int size = 0;
      if (header_ != null) {
        // ComputeMessageSize counts the length prefix plus the header's own bytes; for example, a
        // 20-byte header costs 1 tag + 1 length + 20 = 22 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
      }
      if (processId_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ProcessId);
      }
      if (firmDeliveryDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FirmDeliveryDate);
      }
      if (FirmDeliveryDateOption != global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned) {
        // ComputeEnumSize gives the varint length of the option's integer, for example 1 byte for
        // values 0 to 127 and 10 bytes for a negative value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FirmDeliveryDateOption);
      }
      if (clientDeliveryDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientDeliveryDate);
      }
      if (ClientDeliveryDateOption != global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ClientDeliveryDateOption);
      }
      if (_unknownFields != null) {
        // Adds the bytes of the retained unknown fields, which InternalWriteTo appends at the end.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AdjustProcessDeliveryDatesCommand other) {
      // A null source is ignored instead of throwing.
      if (other == null) {
        return;
      }
      // Sub-messages are merged recursively, not replaced: a missing target is first created
      // empty, then the source's set fields are laid on top of it.
      if (other.header_ != null) {
        if (header_ == null) {
          Header = new global::eldetec.cpm.api.proto3.Header();
        }
        Header.MergeFrom(other.Header);
      }
      if (other.processId_ != null) {
        if (processId_ == null) {
          ProcessId = new global::eldetec.cpm.api.proto3.UUID();
        }
        ProcessId.MergeFrom(other.ProcessId);
      }
      if (other.firmDeliveryDate_ != null) {
        if (firmDeliveryDate_ == null) {
          FirmDeliveryDate = new global::eldetec.cpm.api.proto3.LocalDate();
        }
        FirmDeliveryDate.MergeFrom(other.FirmDeliveryDate);
      }
      // The source option overwrites the target only when it is not NonWkPlanned, so merging can
      // never reset an option back to NonWkPlanned.
      if (other.FirmDeliveryDateOption != global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned) {
        FirmDeliveryDateOption = other.FirmDeliveryDateOption;
      }
      if (other.clientDeliveryDate_ != null) {
        if (clientDeliveryDate_ == null) {
          ClientDeliveryDate = new global::eldetec.cpm.api.proto3.LocalDate();
        }
        ClientDeliveryDate.MergeFrom(other.ClientDeliveryDate);
      }
      if (other.ClientDeliveryDateOption != global::eldetec.cpm.api.proto3.Delivery_date_option.NonWkPlanned) {
        ClientDeliveryDateOption = other.ClientDeliveryDateOption;
      }
      // Combines both unknown-field sets; the result stays null when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library calls back into InternalMergeFrom; fields already set on this instance stay
      // unless the input sets them again.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current length-limited
      // sub-message, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is kept in _unknownFields instead of failing. This also
            // covers a known field number arriving with an unexpected wire type, such as field 1
            // sent as a varint (tag 8).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the header tag appears more than once, the second occurrence merges into the
            // existing header rather than replacing it.
            if (header_ == null) {
              Header = new global::eldetec.cpm.api.proto3.Header();
            }
            input.ReadMessage(Header);
            break;
          }
          case 18: {
            // Lazily creates the UUID so repeated occurrences of field 2 accumulate into one
            // instance.
            if (processId_ == null) {
              ProcessId = new global::eldetec.cpm.api.proto3.UUID();
            }
            input.ReadMessage(ProcessId);
            break;
          }
          case 26: {
            if (firmDeliveryDate_ == null) {
              FirmDeliveryDate = new global::eldetec.cpm.api.proto3.LocalDate();
            }
            input.ReadMessage(FirmDeliveryDate);
            break;
          }
          case 32: {
            // A later occurrence of tag 32 overwrites an earlier one; an integer with no named
            // member still gets stored through the cast.
            FirmDeliveryDateOption = (global::eldetec.cpm.api.proto3.Delivery_date_option) input.ReadEnum();
            break;
          }
          case 42: {
            // Same lazy create-then-merge as field 3, here for the client date.
            if (clientDeliveryDate_ == null) {
              ClientDeliveryDate = new global::eldetec.cpm.api.proto3.LocalDate();
            }
            input.ReadMessage(ClientDeliveryDate);
            break;
          }
          case 48: {
            // Last value read for field 6 wins, the same as for field 4.
            ClientDeliveryDateOption = (global::eldetec.cpm.api.proto3.Delivery_date_option) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///  Deactivate BusinessUnit
  /// </summary>
  public sealed class DeactivateBusinessUnitCommand : pb::IMessage<DeactivateBusinessUnitCommand>, pb::IBufferMessage {
    /// <summary>
    /// Static parser whose factory yields an empty deactivation command that the library fills from
    /// the input.
    /// </summary>
    private static readonly pb::MessageParser<DeactivateBusinessUnitCommand> _parser = new pb::MessageParser<DeactivateBusinessUnitCommand>(() => new DeactivateBusinessUnitCommand());
    /// <summary>
    /// Keeps unrecognized fields read from the wire so that writing this message again reproduces
    /// them.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<DeactivateBusinessUnitCommand> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Bound to slot 30 of the Commands message list, the one right after the delivery-dates
      // command.
      get { return global::eldetec.cpm.api.proto3.CommandsReflection.Descriptor.MessageTypes[30]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeactivateBusinessUnitCommand() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeactivateBusinessUnitCommand(DeactivateBusinessUnitCommand other) : this() {
      header_ = other.header_ != null ? other.header_.Clone() : null;
      businessUnitId_ = other.businessUnitId_ != null ? other.businessUnitId_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeactivateBusinessUnitCommand Clone() {
      return new DeactivateBusinessUnitCommand(this);
    }

    /// <summary>Field number for the "header" field.</summary>
    public const int HeaderFieldNumber = 1;
    /// <summary>
    /// Null means no header is sent; every method here checks this before touching the field.
    /// </summary>
    private global::eldetec.cpm.api.proto3.Header header_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.Header Header {
      get { return header_; }
      set {
        header_ = value;
      }
    }

    /// <summary>Field number for the "business_unit_id" field.</summary>
    public const int BusinessUnitIdFieldNumber = 2;
    /// <summary>
    /// Identifies the business unit to deactivate; null means the field is absent on the wire and
    /// is skipped by size, write and hash.
    /// </summary>
    private global::eldetec.cpm.api.proto3.UUID businessUnitId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.UUID BusinessUnitId {
      get { return businessUnitId_; }
      set {
        businessUnitId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Non-matching types and null both fall through to the typed overload as null.
      return Equals(other as DeactivateBusinessUnitCommand);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DeactivateBusinessUnitCommand other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Both fields and the unknown-field set must match for the commands to be equal.
      if (!object.Equals(Header, other.Header)) return false;
      if (!object.Equals(BusinessUnitId, other.BusinessUnitId)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XOR of the set fields' hashes starting from 1; an empty command hashes to 1.
      int hash = 1;
      if (header_ != null) hash ^= Header.GetHashCode();
      if (businessUnitId_ != null) hash ^= BusinessUnitId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes through the library, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (header_ != null) {
        // Field 1, length-delimited: (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteMessage(Header);
      }
      if (businessUnitId_ != null) {
        // Field 2, length-delimited: (2 << 3) | 2 = 18, then the UUID's length and bytes.
        output.WriteRawTag(18);
        output.WriteMessage(BusinessUnitId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // One tag byte per present field plus each sub-message's length prefix and body, kept in
      // step with InternalWriteTo.
      int size = 0;
      if (header_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
      }
      if (businessUnitId_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BusinessUnitId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DeactivateBusinessUnitCommand other) {
      // Merging from null leaves this command unchanged.
      if (other == null) {
        return;
      }
      if (other.header_ != null) {
        if (header_ == null) {
          Header = new global::eldetec.cpm.api.proto3.Header();
        }
        Header.MergeFrom(other.Header);
      }
      // Creates an empty UUID if needed, then merges the source's UUID into it instead of sharing
      // the source's instance.
      if (other.businessUnitId_ != null) {
        if (businessUnitId_ == null) {
          BusinessUnitId = new global::eldetec.cpm.api.proto3.UUID();
        }
        BusinessUnitId.MergeFrom(other.BusinessUnitId);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses from the stream into this existing instance, so previously set fields are merged,
      // not cleared.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Tag 10 fills the header and tag 18 the unit id; every other tag goes to the unknown-field
      // set.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (header_ == null) {
              Header = new global::eldetec.cpm.api.proto3.Header();
            }
            input.ReadMessage(Header);
            break;
          }
          case 18: {
            // Reuses an existing UUID so a repeated field 2 merges into one value.
            if (businessUnitId_ == null) {
              BusinessUnitId = new global::eldetec.cpm.api.proto3.UUID();
            }
            input.ReadMessage(BusinessUnitId);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///  Deactivate Group
  /// </summary>
  public sealed class DeactivateBusinessUnitGroupCommand : pb::IMessage<DeactivateBusinessUnitGroupCommand>, pb::IBufferMessage {
    /// <summary>
    /// Parser for the group deactivation command, built the same way as the other two.
    /// </summary>
    private static readonly pb::MessageParser<DeactivateBusinessUnitGroupCommand> _parser = new pb::MessageParser<DeactivateBusinessUnitGroupCommand>(() => new DeactivateBusinessUnitGroupCommand());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<DeactivateBusinessUnitGroupCommand> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Bound to slot 31 of the Commands message list.
      get { return global::eldetec.cpm.api.proto3.CommandsReflection.Descriptor.MessageTypes[31]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeactivateBusinessUnitGroupCommand() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeactivateBusinessUnitGroupCommand(DeactivateBusinessUnitGroupCommand other) : this() {
      // Deep copy of header and group id; null fields stay null.
      header_ = other.header_ != null ? other.header_.Clone() : null;
      businessUnitGroupId_ = other.businessUnitGroupId_ != null ? other.businessUnitGroupId_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeactivateBusinessUnitGroupCommand Clone() {
      return new DeactivateBusinessUnitGroupCommand(this);
    }

    /// <summary>Field number for the "header" field.</summary>
    public const int HeaderFieldNumber = 1;
    private global::eldetec.cpm.api.proto3.Header header_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.Header Header {
      get { return header_; }
      set {
        header_ = value;
      }
    }

    /// <summary>Field number for the "business_unit_group_id" field.</summary>
    public const int BusinessUnitGroupIdFieldNumber = 2;
    /// <summary>
    /// Identifies the business unit group; null means absent, and the field is then not written,
    /// sized or hashed.
    /// </summary>
    private global::eldetec.cpm.api.proto3.UUID businessUnitGroupId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.UUID BusinessUnitGroupId {
      get { return businessUnitGroupId_; }
      set {
        businessUnitGroupId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as DeactivateBusinessUnitGroupCommand);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DeactivateBusinessUnitGroupCommand other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Sub-messages compare by value through their own Equals, and unknown fields must match as
      // well.
      if (!object.Equals(Header, other.Header)) return false;
      if (!object.Equals(BusinessUnitGroupId, other.BusinessUnitGroupId)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present field's hash, so it stays consistent with Equals.
      int hash = 1;
      if (header_ != null) hash ^= Header.GetHashCode();
      if (businessUnitGroupId_ != null) hash ^= BusinessUnitGroupId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (header_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Header);
      }
      if (businessUnitGroupId_ != null) {
        // Field 2, length-delimited: tag 18, then the group id's length and bytes.
        output.WriteRawTag(18);
        output.WriteMessage(BusinessUnitGroupId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (header_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
      }
      if (businessUnitGroupId_ != null) {
        // Mirrors InternalWriteTo: 1 tag byte plus the length-prefixed UUID size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BusinessUnitGroupId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DeactivateBusinessUnitGroupCommand other) {
      if (other == null) {
        return;
      }
      if (other.header_ != null) {
        if (header_ == null) {
          Header = new global::eldetec.cpm.api.proto3.Header();
        }
        Header.MergeFrom(other.Header);
      }
      // A present source group id is merged into this command's id, created first when missing.
      if (other.businessUnitGroupId_ != null) {
        if (businessUnitGroupId_ == null) {
          BusinessUnitGroupId = new global::eldetec.cpm.api.proto3.UUID();
        }
        BusinessUnitGroupId.MergeFrom(other.BusinessUnitGroupId);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Same dispatch as the unit command: tags 10 and 18 are known, everything else is kept as
      // unknown fields.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (header_ == null) {
              Header = new global::eldetec.cpm.api.proto3.Header();
            }
            input.ReadMessage(Header);
            break;
          }
          case 18: {
            // Creates the UUID only on first sight so later occurrences merge into it.
            if (businessUnitGroupId_ == null) {
              BusinessUnitGroupId = new global::eldetec.cpm.api.proto3.UUID();
            }
            input.ReadMessage(BusinessUnitGroupId);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
