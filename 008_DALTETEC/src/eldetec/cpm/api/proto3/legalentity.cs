/*
 * Defines two message types that describe a legal entity and handles their binary wire format.
 * LegalentityReflection builds one file descriptor from embedded bytes the first time any of its
 * static members is used, and links it to four other descriptors and to the two classes below;
 * each class's static Descriptor property indexes into it. LegalEntity holds four optional nested
 * messages, and LegalEntityBaseData holds seven strings plus a LocalDate and a UUID message. Each
 * class writes its fields in field-number order, computes the matching encoded size, parses tags
 * back into fields, merges another instance field by field, and keeps unrecognized fields so they
 * survive a read and write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace eldetec.cpm.api.proto3 {

  /// <summary>Holder for reflection information generated from legalentity.proto</summary>
  public static class LegalentityReflection {
    #region Descriptor
    /// <summary>File descriptor for legalentity.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // C# runs the static constructor before any static member is first accessed, so this getter
      // never sees the field before it has been assigned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, in the static constructor, and shared by both message classes through
    /// their Descriptor properties.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Reading the four dependency Descriptor properties inside this constructor forces their own
    /// static constructors to run first, so the dependencies exist before this descriptor is built.
    /// </summary>
    static LegalentityReflection() {
      // The chunks are joined into one Base64 text and decoded into the serialized descriptor
      // bytes; a malformed chunk makes FromBase64String throw FormatException here, which then
      // surfaces as a TypeInitializationException on first use of this class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFsZWdhbGVudGl0eS5wcm90bxIdd2suY3BtLmFwaS5wcm90bzMubGVnYWxl",
            "bnRpdHkaE2NvbW11bmljYXRpb24ucHJvdG8aDWFkZHJlc3MucHJvdG8aEWJh",
            "bmthY2NvdW50LnByb3RvGhFjdXN0b210eXBlcy5wcm90byKYAgoLTGVnYWxF",
            "bnRpdHkSRQoJYmFzZV9kYXRhGAEgASgLMjIud2suY3BtLmFwaS5wcm90bzMu",
            "bGVnYWxlbnRpdHkuTGVnYWxFbnRpdHlCYXNlRGF0YRJFCg1jb21tdW5pY2F0",
            "aW9uGAIgASgLMi4ud2suY3BtLmFwaS5wcm90bzMuY29tbXVuaWNhdGlvbi5D",
            "b21tdW5pY2F0aW9uEkIKDWJhbmtfYWNjb3VudHMYAyABKAsyKy53ay5jcG0u",
            "YXBpLnByb3RvMy5iYW5rYWNjb3VudC5CYW5rQWNjb3VudHMSNwoJYWRkcmVz",
            "c2VzGAQgASgLMiQud2suY3BtLmFwaS5wcm90bzMuYWRkcmVzcy5BZGRyZXNz",
            "ZXMipgIKE0xlZ2FsRW50aXR5QmFzZURhdGESDAoEbmFtZRgBIAEoCRINCgVh",
            "ZmZpeBgCIAEoCRI/Cg1mb3VuZGluZ19kYXRlGAMgASgLMigud2suY3BtLmFw",
            "aS5wcm90bzMuY3VzdG9tdHlwZXMuTG9jYWxEYXRlEhMKC2J1c2luZXNzX2lk",
            "GAQgASgJEhAKCGJ1c2luZXNzGAUgASgJEg4KBnZhdF9pZBgGIAEoCRIcChR0",
            "YXhfcmVmZXJlbmNlX251bWJlchgHIAEoCRI8Cg9sZWdhbF9mb3JtX3R5cGUY",
            "CCABKAsyIy53ay5jcG0uYXBpLnByb3RvMy5jdXN0b210eXBlcy5VVUlEEh4K",
            "FmN1c3RvbV9sZWdhbF9mb3JtX3R5cGUYCSABKAlCJwoRd2suY3BtLmFwaS5w",
            "cm90bzOqAhF3ay5jcG0uYXBpLnByb3RvM2IGcHJvdG8z"));
      // The order of the two type entries fixes their indexes in MessageTypes: entry 0 is
      // LegalEntity and entry 1 is LegalEntityBaseData, which the Descriptor properties below rely
      // on. Each name array lists the C# property names in field-number order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { eldetec.cpm.api.proto3.CommunicationReflection.Descriptor, eldetec.cpm.api.proto3.AddressReflection.Descriptor, eldetec.cpm.api.proto3.BankaccountReflection.Descriptor, eldetec.cpm.api.proto3.CustomtypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.LegalEntity), global::eldetec.cpm.api.proto3.LegalEntity.Parser, new[]{ "BaseData", "Communication", "BankAccounts", "Addresses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.LegalEntityBaseData), global::eldetec.cpm.api.proto3.LegalEntityBaseData.Parser, new[]{ "Name", "Affix", "FoundingDate", "BusinessId", "Business", "VatId", "TaxReferenceNumber", "LegalFormType", "CustomLegalFormType" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Top-level record made of four nested messages, each held by reference and null when absent;
  /// the debugger display shows the ToString text without quotes.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class LegalEntity : pb::IMessage<LegalEntity>, pb::IBufferMessage {
    /// <summary>
    /// A single parser is shared by all callers, and its factory supplies a fresh empty instance
    /// for every parse, so parsed results never share state.
    /// </summary>
    private static readonly pb::MessageParser<LegalEntity> _parser = new pb::MessageParser<LegalEntity>(() => new LegalEntity());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in; every null check on it below
    /// treats null as an empty set.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<LegalEntity> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches the first type entry registered in the static constructor.
      get { return global::eldetec.cpm.api.proto3.LegalentityReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The interface property returns the same static descriptor, so code that only holds an
      // IMessage sees the same metadata.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegalEntity() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegalEntity(LegalEntity other) : this() {
      // Makes a deep copy. Each non-null sub-message is cloned, so later edits to the copy never
      // reach the original, and absent fields stay null.
      baseData_ = other.baseData_ != null ? other.baseData_.Clone() : null;
      communication_ = other.communication_ != null ? other.communication_.Clone() : null;
      bankAccounts_ = other.bankAccounts_ != null ? other.bankAccounts_.Clone() : null;
      addresses_ = other.addresses_ != null ? other.addresses_.Clone() : null;
      // Unrecognized fields are copied as well, so the clone writes them back out just as the
      // source would.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegalEntity Clone() {
      // Delegates to the copy constructor, so Clone and new LegalEntity(x) always produce the same
      // result.
      return new LegalEntity(this);
    }

    /// <summary>Field number for the "base_data" field.</summary>
    public const int BaseDataFieldNumber = 1;
    /// <summary>
    /// Presence is tracked by null: a null reference means field 1 is absent and nothing is written
    /// for it.
    /// </summary>
    private global::eldetec.cpm.api.proto3.LegalEntityBaseData baseData_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.LegalEntityBaseData BaseData {
      get { return baseData_; }
      set {
        // Stores the caller's reference as given, without copying, so later changes the caller
        // makes to that object show up here. Null is accepted and marks the field absent.
        baseData_ = value;
      }
    }

    /// <summary>Field number for the "communication" field.</summary>
    public const int CommunicationFieldNumber = 2;
    private global::eldetec.cpm.api.proto3.Communication communication_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.Communication Communication {
      get { return communication_; }
      set {
        communication_ = value;
      }
    }

    /// <summary>Field number for the "bank_accounts" field.</summary>
    public const int BankAccountsFieldNumber = 3;
    private global::eldetec.cpm.api.proto3.BankAccounts bankAccounts_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.BankAccounts BankAccounts {
      get { return bankAccounts_; }
      set {
        bankAccounts_ = value;
      }
    }

    /// <summary>Field number for the "addresses" field.</summary>
    public const int AddressesFieldNumber = 4;
    private global::eldetec.cpm.api.proto3.Addresses addresses_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.Addresses Addresses {
      get { return addresses_; }
      set {
        addresses_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast gives null for any object of another type, and the typed overload returns
      // false for null.
      return Equals(other as LegalEntity);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(LegalEntity other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and exactly one null as unequal before it calls
      // the nested message's own Equals.
      if (!object.Equals(BaseData, other.BaseData)) return false;
      if (!object.Equals(Communication, other.Communication)) return false;
      if (!object.Equals(BankAccounts, other.BankAccounts)) return false;
      if (!object.Equals(Addresses, other.Addresses)) return false;
      // Unrecognized fields take part in equality, so two instances whose known fields match but
      // whose unknown data differs compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field. Absent fields add nothing, which
      // keeps the result consistent with Equals, since an absent field only equals another absent
      // one.
      int hash = 1;
      if (baseData_ != null) hash ^= BaseData.GetHashCode();
      if (communication_ != null) hash ^= Communication.GetHashCode();
      if (bankAccounts_ != null) hash ^= BankAccounts.GetHashCode();
      if (addresses_ != null) hash ^= Addresses.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns the diagnostic JSON text, which the DebuggerDisplay attribute on the class also
      // shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage ends up calling InternalWriteTo below, so that method holds the actual
      // field layout.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left by three, ORed with wire type 2
      // (length-delimited): field 1 gives 8|2 = 10, and fields 2, 3 and 4 give 18, 26 and 34. A
      // null field is skipped entirely.
      if (baseData_ != null) {
        output.WriteRawTag(10);
        // WriteMessage writes the nested message's byte length first and then its body, so a
        // reader can tell where the nested message ends.
        output.WriteMessage(BaseData);
      }
      if (communication_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Communication);
      }
      if (bankAccounts_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(BankAccounts);
      }
      if (addresses_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Addresses);
      }
      // Unrecognized fields are written after the known ones, so data this class cannot interpret
      // is still passed on unchanged.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must stay in step with InternalWriteTo. Each tag costs one byte because every tag here is
      // below 128 and fits in a single varint byte, and ComputeMessageSize already counts the
      // length prefix along with the body.
      int size = 0;
      if (baseData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseData);
      }
      if (communication_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Communication);
      }
      if (bankAccounts_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BankAccounts);
      }
      if (addresses_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Addresses);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(LegalEntity other) {
      // Merging from null changes nothing.
      if (other == null) {
        return;
      }
      // A sub-message present in other is merged into the existing one rather than replacing it,
      // so fields set only on this side survive. A sub-message absent in other leaves this side
      // untouched.
      if (other.baseData_ != null) {
        if (baseData_ == null) {
          // An empty instance is created first so that the nested MergeFrom has a target to copy
          // into.
          BaseData = new global::eldetec.cpm.api.proto3.LegalEntityBaseData();
        }
        BaseData.MergeFrom(other.BaseData);
      }
      if (other.communication_ != null) {
        if (communication_ == null) {
          Communication = new global::eldetec.cpm.api.proto3.Communication();
        }
        Communication.MergeFrom(other.Communication);
      }
      if (other.bankAccounts_ != null) {
        if (bankAccounts_ == null) {
          BankAccounts = new global::eldetec.cpm.api.proto3.BankAccounts();
        }
        BankAccounts.MergeFrom(other.BankAccounts);
      }
      if (other.addresses_ != null) {
        if (addresses_ == null) {
          Addresses = new global::eldetec.cpm.api.proto3.Addresses();
        }
        Addresses.MergeFrom(other.Addresses);
      }
      // Unknown fields from both sides are combined, so neither side's unrecognized data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Merges into the current state instead of clearing it first; to parse from scratch, start
      // from a new instance, as Parser does through its factory.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the current message or input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // In C# the position of the default label does not affect matching. Any tag not listed
            // lands here, including a known field number sent with an unexpected wire type: field
            // 1 sent as a varint has tag 8, not 10, and so is stored as unknown.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the same field appears again in the input, it is merged into the instance already
            // read instead of replacing it, the same way MergeFrom(LegalEntity) behaves.
            if (baseData_ == null) {
              BaseData = new global::eldetec.cpm.api.proto3.LegalEntityBaseData();
            }
            input.ReadMessage(BaseData);
            break;
          }
          case 18: {
            if (communication_ == null) {
              Communication = new global::eldetec.cpm.api.proto3.Communication();
            }
            input.ReadMessage(Communication);
            break;
          }
          case 26: {
            if (bankAccounts_ == null) {
              BankAccounts = new global::eldetec.cpm.api.proto3.BankAccounts();
            }
            input.ReadMessage(BankAccounts);
            break;
          }
          case 34: {
            if (addresses_ == null) {
              Addresses = new global::eldetec.cpm.api.proto3.Addresses();
            }
            input.ReadMessage(Addresses);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Flat descriptive record for a legal entity: seven strings that default to empty, plus two
  /// optional nested messages that are null when absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class LegalEntityBaseData : pb::IMessage<LegalEntityBaseData>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory gives each parse its own new instance.
    /// </summary>
    private static readonly pb::MessageParser<LegalEntityBaseData> _parser = new pb::MessageParser<LegalEntityBaseData>(() => new LegalEntityBaseData());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<LegalEntityBaseData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches the second type entry registered in the static constructor.
      get { return global::eldetec.cpm.api.proto3.LegalentityReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegalEntityBaseData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegalEntityBaseData(LegalEntityBaseData other) : this() {
      // Strings are immutable in C#, so sharing the reference is enough; only the two message
      // fields need Clone to give the copy its own objects.
      name_ = other.name_;
      affix_ = other.affix_;
      foundingDate_ = other.foundingDate_ != null ? other.foundingDate_.Clone() : null;
      businessId_ = other.businessId_;
      business_ = other.business_;
      vatId_ = other.vatId_;
      taxReferenceNumber_ = other.taxReferenceNumber_;
      legalFormType_ = other.legalFormType_ != null ? other.legalFormType_.Clone() : null;
      customLegalFormType_ = other.customLegalFormType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LegalEntityBaseData Clone() {
      return new LegalEntityBaseData(this);
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// String fields are never null. An empty string means absent, and the non-null setters let the
    /// Length checks below run without null guards.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException when value is null, so "" is the only way to
        // clear this field.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "affix" field.</summary>
    public const int AffixFieldNumber = 2;
    private string affix_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Affix {
      get { return affix_; }
      set {
        affix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "founding_date" field.</summary>
    public const int FoundingDateFieldNumber = 3;
    /// <summary>
    /// A null reference means the founding date is absent; the setter stores whatever reference it
    /// is given, null included.
    /// </summary>
    private global::eldetec.cpm.api.proto3.LocalDate foundingDate_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.LocalDate FoundingDate {
      get { return foundingDate_; }
      set {
        foundingDate_ = value;
      }
    }

    /// <summary>Field number for the "business_id" field.</summary>
    public const int BusinessIdFieldNumber = 4;
    private string businessId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string BusinessId {
      get { return businessId_; }
      set {
        businessId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "business" field.</summary>
    public const int BusinessFieldNumber = 5;
    private string business_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Business {
      get { return business_; }
      set {
        business_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "vat_id" field.</summary>
    public const int VatIdFieldNumber = 6;
    private string vatId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string VatId {
      get { return vatId_; }
      set {
        vatId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tax_reference_number" field.</summary>
    public const int TaxReferenceNumberFieldNumber = 7;
    private string taxReferenceNumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TaxReferenceNumber {
      get { return taxReferenceNumber_; }
      set {
        taxReferenceNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "legal_form_type" field.</summary>
    public const int LegalFormTypeFieldNumber = 8;
    /// <summary>
    /// Held as a nested UUID message, separate from the free-text field 9 below; the two are read
    /// and written independently.
    /// </summary>
    private global::eldetec.cpm.api.proto3.UUID legalFormType_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::eldetec.cpm.api.proto3.UUID LegalFormType {
      get { return legalFormType_; }
      set {
        legalFormType_ = value;
      }
    }

    /// <summary>Field number for the "custom_legal_form_type" field.</summary>
    public const int CustomLegalFormTypeFieldNumber = 9;
    private string customLegalFormType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CustomLegalFormType {
      get { return customLegalFormType_; }
      set {
        customLegalFormType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as LegalEntityBaseData);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(LegalEntityBaseData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The string != operator compares by exact character sequence, so values that differ only in
      // case are unequal.
      if (Name != other.Name) return false;
      if (Affix != other.Affix) return false;
      if (!object.Equals(FoundingDate, other.FoundingDate)) return false;
      if (BusinessId != other.BusinessId) return false;
      if (Business != other.Business) return false;
      if (VatId != other.VatId) return false;
      if (TaxReferenceNumber != other.TaxReferenceNumber) return false;
      if (!object.Equals(LegalFormType, other.LegalFormType)) return false;
      if (CustomLegalFormType != other.CustomLegalFormType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // An empty string adds nothing to the hash. This matches Equals, because an unset field and
      // one set to "" hold the same value.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Affix.Length != 0) hash ^= Affix.GetHashCode();
      if (foundingDate_ != null) hash ^= FoundingDate.GetHashCode();
      if (BusinessId.Length != 0) hash ^= BusinessId.GetHashCode();
      if (Business.Length != 0) hash ^= Business.GetHashCode();
      if (VatId.Length != 0) hash ^= VatId.GetHashCode();
      if (TaxReferenceNumber.Length != 0) hash ^= TaxReferenceNumber.GetHashCode();
      if (legalFormType_ != null) hash ^= LegalFormType.GetHashCode();
      if (CustomLegalFormType.Length != 0) hash ^= CustomLegalFormType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // String tags follow the same rule with wire type 2: fields 1, 2, 4, 5, 6, 7 and 9 give 10,
      // 18, 34, 42, 50, 58 and 74, and the message fields 3 and 8 give 26 and 66. An empty string
      // is not written, so an empty field and an unset one encode identically.
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        // WriteString writes the UTF-8 byte length and then those bytes.
        output.WriteString(Name);
      }
      if (Affix.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Affix);
      }
      if (foundingDate_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(FoundingDate);
      }
      if (BusinessId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(BusinessId);
      }
      if (Business.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Business);
      }
      if (VatId.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(VatId);
      }
      if (TaxReferenceNumber.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(TaxReferenceNumber);
      }
      if (legalFormType_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(LegalFormType);
      }
      if (CustomLegalFormType.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(CustomLegalFormType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix. For "abc" that is 3 +
        // 1 = 4, and with the one-byte tag the field costs 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Affix.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Affix);
      }
      if (foundingDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FoundingDate);
      }
      if (BusinessId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BusinessId);
      }
      if (Business.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Business);
      }
      if (VatId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VatId);
      }
      if (TaxReferenceNumber.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TaxReferenceNumber);
      }
      if (legalFormType_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LegalFormType);
      }
      if (CustomLegalFormType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomLegalFormType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(LegalEntityBaseData other) {
      if (other == null) {
        return;
      }
      // Only non-empty strings overwrite this side, so merging can never reset a field to ""; to
      // clear a field, assign "" directly.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Affix.Length != 0) {
        Affix = other.Affix;
      }
      // The date is merged into any existing date rather than replaced, after an empty one is
      // created when none is set.
      if (other.foundingDate_ != null) {
        if (foundingDate_ == null) {
          FoundingDate = new global::eldetec.cpm.api.proto3.LocalDate();
        }
        FoundingDate.MergeFrom(other.FoundingDate);
      }
      if (other.BusinessId.Length != 0) {
        BusinessId = other.BusinessId;
      }
      if (other.Business.Length != 0) {
        Business = other.Business;
      }
      if (other.VatId.Length != 0) {
        VatId = other.VatId;
      }
      if (other.TaxReferenceNumber.Length != 0) {
        TaxReferenceNumber = other.TaxReferenceNumber;
      }
      // Same rule as for the date: a UUID present in other is merged into this side's instance,
      // and one is created first if this side has none.
      if (other.legalFormType_ != null) {
        if (legalFormType_ == null) {
          LegalFormType = new global::eldetec.cpm.api.proto3.UUID();
        }
        LegalFormType.MergeFrom(other.LegalFormType);
      }
      if (other.CustomLegalFormType.Length != 0) {
        CustomLegalFormType = other.CustomLegalFormType;
      }
      // Combines the unknown fields of both sides so neither is dropped.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Like the LegalEntity overload, this adds to the existing fields and does not reset them.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If a string field appears more than once in the input, the last value read wins,
          // unlike the message fields, which are merged.
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 18: {
            Affix = input.ReadString();
            break;
          }
          // A repeated founding-date field is merged into the date already read.
          case 26: {
            if (foundingDate_ == null) {
              FoundingDate = new global::eldetec.cpm.api.proto3.LocalDate();
            }
            input.ReadMessage(FoundingDate);
            break;
          }
          case 34: {
            BusinessId = input.ReadString();
            break;
          }
          case 42: {
            Business = input.ReadString();
            break;
          }
          case 50: {
            VatId = input.ReadString();
            break;
          }
          case 58: {
            TaxReferenceNumber = input.ReadString();
            break;
          }
          // A repeated field 8 is merged into the UUID already read instead of replacing it.
          case 66: {
            if (legalFormType_ == null) {
              LegalFormType = new global::eldetec.cpm.api.proto3.UUID();
            }
            input.ReadMessage(LegalFormType);
            break;
          }
          case 74: {
            // Goes through the setter, so the value passes the same null check as any other
            // assignment.
            CustomLegalFormType = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
