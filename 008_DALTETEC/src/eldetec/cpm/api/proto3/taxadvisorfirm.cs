/*
 * Defines the TaxAdvisorFirm protobuf message and the reflection holder for firm.proto that
 * supplies its descriptor. The message has six string fields, two sub-message fields and one
 * repeated int32 field, and implements cloning, value equality, hashing, size calculation, binary
 * writing and merging. Writing goes from WriteTo to the buffer-based InternalWriteTo, and parsing
 * goes from MergeFrom(CodedInputStream) to InternalMergeFrom. Both of these and CalculateSize must
 * agree on the same field tags. Fields not recognized during parsing are kept in _unknownFields
 * and written back out, so they survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace eldetec.cpm.api.proto3 {

  /// <summary>Holder for reflection information generated from firm.proto</summary>
  public static class FirmReflection {

    #region Descriptor
    /// <summary>File descriptor for firm.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static FirmReflection() {
      // The Base64 text is decoded once at class initialization; the bytes are a serialized
      // descriptor, not readable data.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgpmaXJtLnByb3RvEhZ3ay5jcG0uYXBpLnByb3RvMy5maXJtGhFiYW5rYWNj",
            "b3VudC5wcm90bxoNYWRkcmVzcy5wcm90byKdAgoOVGF4QWR2aXNvckZpcm0S",
            "DAoEbmFtZRgBIAEoCRINCgVhZmZpeBgCIAEoCRIOCgZ2YXRfaWQYAyABKAkS",
            "EAoIaG9tZXBhZ2UYBCABKAkSQgoNYmFua19hY2NvdW50cxgFIAEoCzIrLndr",
            "LmNwbS5hcGkucHJvdG8zLmJhbmthY2NvdW50LkJhbmtBY2NvdW50cxI3Cglh",
            "ZGRyZXNzZXMYCiABKAsyJC53ay5jcG0uYXBpLnByb3RvMy5hZGRyZXNzLkFk",
            "ZHJlc3NlcxIQCghjcmVkaXRvchgGIAEoCRIaChJmb3JtYXRfY2xpZW50X2Nv",
            "ZGUYByABKAkSIQoZc3VwcG9ydGVkX2NsaWVudF9sYW5ndWFnZRgLIAMoBUIn",
            "ChF3ay5jcG0uYXBpLnByb3RvM6oCEXdrLmNwbS5hcGkucHJvdG8zYgZwcm90",
            "bzM="));
      // Two dependency descriptors are resolved first because the message refers to types from
      // them. Only one message type is registered, which is why TaxAdvisorFirm's descriptor is
      // MessageTypes[0].
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::eldetec.cpm.api.proto3.BankaccountReflection.Descriptor, global::eldetec.cpm.api.proto3.AddressReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::eldetec.cpm.api.proto3.TaxAdvisorFirm), global::eldetec.cpm.api.proto3.TaxAdvisorFirm.Parser, new[]{ "Name", "Affix", "VatId", "Homepage", "BankAccounts", "Addresses", "Creditor", "FormatClientCode", "SupportedClientLanguage" }, null, null, null, null)
          }));
    }
    #endregion

  }
#region Messages
/// <summary>
/// A protobuf message in which empty strings, null sub-messages and empty lists all mean "not set":
/// none of them is written, hashed or merged over existing values.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public sealed class TaxAdvisorFirm 
        : pb::IMessage<TaxAdvisorFirm>
        , pb::IBufferMessage
    {
    /// <summary>
    /// Field numbers 1–7, 10 and 11 form the wire tag as (number &lt;&lt; 3) | wire type. For
    /// example, Name is 1 &lt;&lt; 3 | 2 = 10 for length-delimited data, matching the tags used in
    /// the write and parse code below.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public const int NameFieldNumber = 1;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public const int AffixFieldNumber = 2;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public const int VatIdFieldNumber = 3;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public const int HomepageFieldNumber = 4;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public const int BankAccountsFieldNumber = 5;
    /// <summary>
    /// Null means the sub-message is absent; it is created lazily when merging or parsing needs it.
    /// </summary>
    private global::eldetec.cpm.api.proto3.BankAccounts bankAccounts_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public const int AddressesFieldNumber = 10;
    private global::eldetec.cpm.api.proto3.Addresses addresses_;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public const int CreditorFieldNumber = 6;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public const int FormatClientCodeFieldNumber = 7;
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public const int SupportedClientLanguageFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 with the length-delimited wire type (11 &lt;&lt; 3 | 2), so the list is
    /// written packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_supportedClientLanguage_codec
        = pb::FieldCodec.ForInt32(90);

    /// <summary>
    /// The shared parser builds each result by starting from a fresh, empty instance and merging
    /// the input into it.
    /// </summary>
    private static readonly pb::MessageParser<TaxAdvisorFirm> _parser = new pb::MessageParser<TaxAdvisorFirm>(() => new TaxAdvisorFirm());
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<TaxAdvisorFirm> Parser { get { return _parser; } }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is valid because FirmReflection registers exactly one message type.
      get { return global::eldetec.cpm.api.proto3.FirmReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Stays null until an unknown field is parsed or merged in; every use checks for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Strings start as "" rather than null, so Length checks elsewhere never see null; the setters
    /// keep it that way.
    /// </summary>
    private string name_ = "";
    private string affix_ = "";
    private string vatId_ = "";
    private string homepage_ = "";
    private string creditor_ = "";
    private string formatClientCode_ = "";
    /// <summary>
    /// Readonly and exposed without a setter, so callers edit the list in place instead of
    /// replacing it; only the copy constructor reassigns it.
    /// </summary>
    private readonly pbc::RepeatedField<int> supportedClientLanguage_ = new pbc::RepeatedField<int>();

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public TaxAdvisorFirm() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public TaxAdvisorFirm(TaxAdvisorFirm other) : this() {
      // Strings are immutable, so sharing the references between the copies is harmless.
      name_ = other.name_;
      affix_ = other.affix_;
      vatId_ = other.vatId_;
      homepage_ = other.homepage_;
      // Sub-messages are cloned rather than shared, so editing the copy's BankAccounts does not
      // change the original.
      bankAccounts_ = other.bankAccounts_ != null ? other.bankAccounts_.Clone() : null;
      addresses_ = other.addresses_ != null ? other.addresses_.Clone() : null;
      creditor_ = other.creditor_;
      formatClientCode_ = other.formatClientCode_;
      // The list is cloned so adding to one copy does not affect the other.
      supportedClientLanguage_ = other.supportedClientLanguage_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public TaxAdvisorFirm Clone() {
      return new TaxAdvisorFirm(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Name {
      get { return name_; }
      set {
        // A null value throws ArgumentNullException; use "" to clear the field.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Affix {
      get { return affix_; }
      set {
        affix_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string VatId {
      get { return vatId_; }
      set {
        vatId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Homepage {
      get { return homepage_; }
      set {
        homepage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::eldetec.cpm.api.proto3.BankAccounts BankAccounts {
      get { return bankAccounts_; }
      set {
        // No null check here: assigning null marks the sub-message absent, so it is neither
        // written nor merged.
        bankAccounts_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::eldetec.cpm.api.proto3.Addresses Addresses {
      get { return addresses_; }
      set {
        addresses_ = value;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Creditor {
      get { return creditor_; }
      set {
        creditor_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string FormatClientCode {
      get { return formatClientCode_; }
      set {
        formatClientCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public pbc::RepeatedField<int> SupportedClientLanguage {
      // Read-only property; add or remove entries on the returned list.
      get { return supportedClientLanguage_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as TaxAdvisorFirm);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(TaxAdvisorFirm other) {
      // A null argument, including a non-TaxAdvisorFirm passed through Equals(object), compares
      // unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Name != other.Name) return false;
      if (Affix != other.Affix) return false;
      if (VatId != other.VatId) return false;
      if (Homepage != other.Homepage) return false;
      // object.Equals handles a null on either side, so two absent sub-messages count as equal.
      if (!object.Equals(BankAccounts, other.BankAccounts)) return false;
      if (!object.Equals(Addresses, other.Addresses)) return false;
      if (Creditor != other.Creditor) return false;
      if (FormatClientCode != other.FormatClientCode) return false;
      // Lists compare element by element in order, so [1,2] and [2,1] are unequal.
      if(!supportedClientLanguage_.Equals(other.supportedClientLanguage_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that are set, so two messages that are equal under
      // Equals produce the same hash.
      int hash = 1;
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Affix.Length != 0) hash ^= Affix.GetHashCode();
      if (VatId.Length != 0) hash ^= VatId.GetHashCode();
      if (Homepage.Length != 0) hash ^= Homepage.GetHashCode();
      if (bankAccounts_ != null) hash ^= BankAccounts.GetHashCode();
      if (addresses_ != null) hash ^= Addresses.GetHashCode();
      if (Creditor.Length != 0) hash ^= Creditor.GetHashCode();
      if (FormatClientCode.Length != 0) hash ^= FormatClientCode.GetHashCode();
      hash ^= supportedClientLanguage_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      // Returns a JSON rendering of the message for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based InternalWriteTo through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order. For that reason Addresses (field 10)
      // comes after Creditor (6) and FormatClientCode (7), even though it is declared earlier.
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (Affix.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Affix);
      }
      if (VatId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(VatId);
      }
      if (Homepage.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Homepage);
      }
      if (bankAccounts_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(BankAccounts);
      }
      if (Creditor.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Creditor);
      }
      if (FormatClientCode.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(FormatClientCode);
      }
      // Tag 82 is field 10, length-delimited: 10 << 3 | 2 = 82.
      if (addresses_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Addresses);
      }
      // The codec writes the tag and packs all values; an empty list writes nothing.
      supportedClientLanguage_.WriteTo(ref output, _repeated_supportedClientLanguage_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (Name.Length != 0) {
        // The leading 1 is the one-byte tag; every tag in this message is below 128, so it fits in
        // one varint byte.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Affix.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Affix);
      }
      if (VatId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VatId);
      }
      if (Homepage.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Homepage);
      }
      if (bankAccounts_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BankAccounts);
      }
      if (addresses_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Addresses);
      }
      if (Creditor.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Creditor);
      }
      if (FormatClientCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FormatClientCode);
      }
      // Includes the packed length prefix and tag; an empty list adds 0.
      size += supportedClientLanguage_.CalculateSize(_repeated_supportedClientLanguage_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(TaxAdvisorFirm other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // An empty string in other never overwrites a value here, so merging cannot clear a field.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Affix.Length != 0) {
        Affix = other.Affix;
      }
      if (other.VatId.Length != 0) {
        VatId = other.VatId;
      }
      if (other.Homepage.Length != 0) {
        Homepage = other.Homepage;
      }
      if (other.bankAccounts_ != null) {
        // Sub-messages merge field by field into any existing value instead of replacing it.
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
      if (other.Creditor.Length != 0) {
        Creditor = other.Creditor;
      }
      if (other.FormatClientCode.Length != 0) {
        FormatClientCode = other.FormatClientCode;
      }
      // The list is appended to, not replaced. For example, [1] merged with [2,3] gives [1,2,3].
      supportedClientLanguage_.Add(other.supportedClientLanguage_);
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCode]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not handled below is kept as an unknown field instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // For a singular string, a later occurrence of the same tag overwrites an earlier one.
          case 10: {
            Name = input.ReadString();
            break;
          }
          case 18: {
            Affix = input.ReadString();
            break;
          }
          case 26: {
            VatId = input.ReadString();
            break;
          }
          case 34: {
            Homepage = input.ReadString();
            break;
          }
          case 42: {
            // If field 5 appears more than once, each occurrence merges into the same instance.
            if (bankAccounts_ == null) {
              BankAccounts = new global::eldetec.cpm.api.proto3.BankAccounts();
            }
            input.ReadMessage(BankAccounts);
            break;
          }
          case 50: {
            Creditor = input.ReadString();
            break;
          }
          case 58: {
            FormatClientCode = input.ReadString();
            break;
          }
          case 82: {
            if (addresses_ == null) {
              Addresses = new global::eldetec.cpm.api.proto3.Addresses();
            }
            input.ReadMessage(Addresses);
            break;
          }
          // Accepts both packed (90, length-delimited) and unpacked (88 = 11 << 3 | 0, varint)
          // encodings of field 11; the codec handles both forms.
          case 90:
          case 88: {
            supportedClientLanguage_.AddEntriesFrom(ref input, _repeated_supportedClientLanguage_codec);
            break;
          }
        }
      }
    }
  }
  #endregion  
}
#endregion Designer generated code
