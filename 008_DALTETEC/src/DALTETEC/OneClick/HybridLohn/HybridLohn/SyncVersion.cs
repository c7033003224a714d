/*
 * Defines a protobuf message with two fields: field 1 is an optional release version string,
 * carried as a google.protobuf.StringValue wrapper, and field 2 is an OriginApplication enum.
 * WriteTo and MergeFrom(CodedInputStream) hand off to the IBufferMessage methods InternalWriteTo
 * and InternalMergeFrom. CalculateSize must add up exactly the bytes that InternalWriteTo emits. A
 * field left at its default, a null version or the enum's initial member, is neither written nor
 * counted. Tags the parser does not recognise are kept in _unknownFields, so they survive a
 * parse-then-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace DALTETEC.OneClick.HybridLohn.HybridLohn {
#region Messages
/// <summary>
///  Versionsinformation der Schnittstelle von Hybrid Lohn zu ConnectSDN
/// </summary>
public sealed class SyncVersion : pb::IMessage<SyncVersion>
    , pb::IBufferMessage
{
    /// <summary>
    /// One parser is shared by all callers; its factory creates an empty SyncVersion for each
    /// parse, and the input is then merged into it.
    /// </summary>
    private static readonly pb::MessageParser<SyncVersion> _parser = new pb::MessageParser<SyncVersion>(() => new SyncVersion());
    /// <summary>
    /// Stays null until an unrecognised field is read or merged; serialization, sizing, equality
    /// and hashing all test for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SyncVersion> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message, the only CLR message type registered in the SyncVersionReflection
      // file descriptor.
      get { return global::DALTETEC.OneClick.HybridLohn.HybridLohn.SyncVersionReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SyncVersion() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SyncVersion(SyncVersion other) : this() {
      // Strings are immutable, so sharing the reference still gives the copy an independent value.
      ReleaseVersion = other.ReleaseVersion;
      originApplication_ = other.originApplication_;
      // Unknown fields are cloned rather than shared, so a later merge into the copy does not
      // reach back into the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SyncVersion Clone() {
      return new SyncVersion(this);
    }

    /// <summary>
    /// Field number for the "release_version" field.
    /// </summary>
    public const int ReleaseVersionFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (field 1 &lt;&lt; 3) | wire type 2 (length-delimited). The class-wrapper codec
    /// nests the string in a wrapper message, which lets an absent value (null) be told apart from
    /// an empty one ("").
    /// </summary>
    private readonly static pb::FieldCodec<string> _single_releaseVersion_codec = pb::FieldCodec.ForClassWrapper<string>(10);
    /// <summary>
    /// Null means field 1 was absent; "" means it was present but empty.
    /// </summary>
    private string releaseVersion_;
    /// <summary>
    /// Die Release-Version der im ICMP-Header referenzierten Schnittstelle
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ReleaseVersion {
      get { return releaseVersion_; }
      set {
        releaseVersion_ = value;
      }
    }

    /// <summary>
    /// Field number for the "origin_application" field.
    /// </summary>
    public const int OriginApplicationFieldNumber = 2;
    /// <summary>
    /// This initial member counts as the default: it is skipped when writing and sizing, and a
    /// merge never copies it over another value.
    /// </summary>
    private OriginApplication originApplication_ = OriginApplication.OaDaltetec;
    /// <summary>
    /// Die Ursprungshybridapplikation
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public OriginApplication OriginApplication {
      get { return originApplication_; }
      set {
        originApplication_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SyncVersion);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SyncVersion other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The C# string operator compares by value, so two null versions are equal, but null and ""
      // are not.
      if (ReleaseVersion != other.ReleaseVersion) return false;
      if (OriginApplication != other.OriginApplication) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default add nothing to the hash. A message with a null version, the
      // default enum and no unknown fields therefore hashes to 1.
      if (releaseVersion_ != null) hash ^= ReleaseVersion.GetHashCode();
      if (OriginApplication != OriginApplication.OaDaltetec) hash ^= OriginApplication.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (releaseVersion_ != null) {
        // Writes tag 10, then the wrapper message's length and bytes.
        _single_releaseVersion_codec.WriteTagAndValue(ref output, ReleaseVersion);
      }
      if (OriginApplication != OriginApplication.OaDaltetec) {
        // Tag 16 is (field 2 << 3) | wire type 0 (varint). The default member is not written, so a
        // reader falls back to that same default.
        output.WriteRawTag(16);
        output.WriteEnum((int) OriginApplication);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (releaseVersion_ != null) {
        size += _single_releaseVersion_codec.CalculateSizeWithTag(ReleaseVersion);
      }
      if (OriginApplication != OriginApplication.OaDaltetec) {
        // One byte for tag 16 plus the varint size of the enum number. For example, an enum value
        // of 3 gives 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OriginApplication);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SyncVersion other) {
      // Merging from null is a no-op, not an error.
      if (other == null) {
        return;
      }
      if (other.releaseVersion_ != null) {
        // Another message's version replaces ours only if ours is still null or theirs is
        // non-empty. Merging "" onto "1.0" keeps "1.0", but merging "" onto null stores "".
        if (releaseVersion_ == null || other.ReleaseVersion != "") {
          ReleaseVersion = other.ReleaseVersion;
        }
      }
      // A default enum in the other message never overwrites a value already set here.
      if (other.OriginApplication != OriginApplication.OaDaltetec) {
        OriginApplication = other.OriginApplication;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom, so parsing merges into this instance instead of
      // resetting it first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any other tag, including field 1 or 2 with an unexpected wire type, is kept verbatim
            // as an unknown field.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            var value = _single_releaseVersion_codec.Read(ref input);
            // Same rule as MergeFrom: if field 1 appears again with an empty value, it does not
            // clear an earlier non-empty version.
            if (releaseVersion_ == null || value != "") {
              ReleaseVersion = value;
            }
            break;
          }
          case 16: {
            // The enum cast does no range check, so numbers not defined in OriginApplication are
            // kept as raw enum values.
            OriginApplication = (global::DALTETEC.OneClick.HybridLohn.HybridLohn.OriginApplication) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

#endregion
}
#endregion Designer generated code
