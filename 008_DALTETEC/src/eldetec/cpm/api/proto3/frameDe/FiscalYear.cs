/*
 * Holds a fiscal year's settings as a protocol buffers message with two optional sub-messages,
 * bookkeeping settings and annual-accounts settings, and serializes, parses, copies, merges and
 * compares them. Bookkeeping settings carry a repeated list of entries, each pairing a LocalDate
 * start with a period enum, and annual-accounts settings carry two enums. Writing runs WriteTo,
 * then WriteRawMessage, then InternalWriteTo, and parsing runs MergeFrom(CodedInputStream), then
 * ReadRawMessage, then InternalMergeFrom, which loops over tags and dispatches on each one. A
 * sub-message counts as absent when null and an enum when it is NotSet (0), and absent values are
 * neither written nor copied by a merge. Tags that no switch handles are kept in _unknownFields
 * and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace eldetec.cpm.api.proto3.frameDe {

#region Messages
/// <summary>
/// This class defines the settings of a fiscal year.
/// </summary>
public sealed partial class FiscalYear : pb::IMessage<FiscalYear>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser for the Parser property. Its factory makes a new, empty FiscalYear for each
  /// parse, so parsed data never lands in an instance the caller already holds.
  /// </summary>
  private static readonly pb::MessageParser<FiscalYear> _parser = new pb::MessageParser<FiscalYear>(() => new FiscalYear());
  /// <summary>
  /// Stays null until a field with an unhandled tag is read or merged in. The writer, the size and
  /// the hash code each test it for null before use, so a message without unknown data pays nothing
  /// for it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<FiscalYear> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 selects the third message type in the file descriptor held by FramedeReflection. The
    // Descriptor getters of the nested types index into this descriptor's NestedTypes, so every
    // descriptor in this file is resolved through this one.
    get { return global::eldetec.cpm.api.proto3.frameDe.FramedeReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // The interface member returns the same static descriptor, so reflection gets the same object
    // whether it asks the type or an instance.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public FiscalYear() {
    // OnConstruction is a partial hook. If no other part of this partial class implements it, the
    // call does nothing. The copy constructor chains here through this(), so the hook also runs
    // for clones.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public FiscalYear(FiscalYear other) : this() {
    // Each sub-message is copied with its own Clone, so the copy and the source do not share
    // nested objects and a later edit to one leaves the other alone. A null source stays null,
    // which keeps the field absent in the copy.
    bookkeepingSettings_ = other.bookkeepingSettings_ != null ? other.bookkeepingSettings_.Clone() : null;
    annualAccountsSettings_ = other.annualAccountsSettings_ != null ? other.annualAccountsSettings_.Clone() : null;
    // Unknown fields are cloned as well, so a copy writes out the same unrecognized data as its
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public FiscalYear Clone() {
    // Delegates to the copy constructor, which copies the two sub-messages and the unknown fields.
    return new FiscalYear(this);
  }

  /// <summary>Field number for the "bookkeeping_settings" field.</summary>
  public const int BookkeepingSettingsFieldNumber = 4;
  /// <summary>
  /// Null means field 4 is absent. The setter stores whatever it gets, including null, which clears
  /// the field so that the writer skips tag 34 and the size counts nothing for it.
  /// </summary>
  private global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings bookkeepingSettings_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings BookkeepingSettings {
    get { return bookkeepingSettings_; }
    set {
      // No check or copy: the message keeps a reference to the caller's object, so later changes
      // the caller makes to that object show up here.
      bookkeepingSettings_ = value;
    }
  }

  /// <summary>Field number for the "annual_accounts_settings" field.</summary>
  public const int AnnualAccountsSettingsFieldNumber = 5;
  /// <summary>
  /// Null means field 5 is absent. Assigning null clears it, and the writer then skips tag 42.
  /// </summary>
  private global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings annualAccountsSettings_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings AnnualAccountsSettings {
    get { return annualAccountsSettings_; }
    set {
      // Stores the reference as given, without validation or copying.
      annualAccountsSettings_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // The `as` cast yields null for a null argument or a different type, and the typed overload
    // returns false for null.
    return Equals(other as FiscalYear);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(FiscalYear other) {
    // A null argument is never equal, which also covers objects of another type passed through the
    // object overload.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // The same instance is always equal, so the field checks are skipped.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and exactly one null as unequal. Only when both
    // sides are set does it call the sub-message's own Equals, which compares field by field.
    if (!object.Equals(BookkeepingSettings, other.BookkeepingSettings)) return false;
    if (!object.Equals(AnnualAccountsSettings, other.AnnualAccountsSettings)) return false;
    // Unknown fields count too: two messages that differ only in unrecognized data compare
    // unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each part that is present. Absent parts add nothing, so
    // a message with both sub-messages null and no unknown fields hashes to exactly 1.
    var hash = 1;
    if (bookkeepingSettings_ != null) hash ^= BookkeepingSettings.GetHashCode();
    if (annualAccountsSettings_ != null) hash ^= AnnualAccountsSettings.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // ToDiagnosticString renders the message as JSON text meant for logs and debugging, not for
    // exchanging data.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage reaches InternalWriteTo through the IBufferMessage interface, so the
    // field-by-field logic lives only there.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Tag 34 is field number 4 shifted left by 3 bits (32) plus wire type 2, length-delimited.
    // WriteMessage then writes the sub-message's length followed by its bytes.
    if (bookkeepingSettings_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(BookkeepingSettings);
    }
    if (annualAccountsSettings_ != null) {
      // Tag 42 is field 5 shifted left by 3 (40) plus wire type 2. Fields are written in
      // field-number order, 4 and then 5.
      output.WriteRawTag(42);
      output.WriteMessage(AnnualAccountsSettings);
    }
    if (_unknownFields != null) {
      // Unknown fields go last, after all known fields, so unrecognized data read earlier is
      // written back rather than dropped.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Mirrors InternalWriteTo field by field. Each present sub-message costs 1 byte of tag, since
    // 34 and 42 are both below 128 and fit in one varint byte, plus ComputeMessageSize, which
    // counts the length prefix and the body. For example, a 5-byte body adds 1 + 1 + 5 = 7.
    var size = 0;
    if (bookkeepingSettings_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BookkeepingSettings);
    }
    if (annualAccountsSettings_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AnnualAccountsSettings);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(FiscalYear other) {
    // Merging a null leaves this message unchanged rather than throwing.
    if (other == null) {
      return;
    }
    // Sub-messages are merged recursively rather than replaced. A missing local one is first
    // created empty, then the other message's fields are merged into it, so fields set here that
    // are absent in the other survive.
    if (other.bookkeepingSettings_ != null) {
      if (bookkeepingSettings_ == null) {
        BookkeepingSettings = new global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings();
      }
      BookkeepingSettings.MergeFrom(other.BookkeepingSettings);
    }
    if (other.annualAccountsSettings_ != null) {
      if (annualAccountsSettings_ == null) {
        AnnualAccountsSettings = new global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings();
      }
      AnnualAccountsSettings.MergeFrom(other.AnnualAccountsSettings);
    }
    // Combines both unknown-field sets, so unrecognized data from both sides is kept.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage calls InternalMergeFrom. Parsing merges into what this instance already
    // holds, so it must start from a fresh instance, for example through Parser, to yield only the
    // parsed data.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    // ReadTag returns 0 at the end of the input or at the end of the current length-limited
    // sub-message, and either ends the loop.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag not matched below is stored in _unknownFields rather than rejected. That
          // includes other field numbers and a known number arriving with another wire type: field
          // 4 sent as a varint arrives as tag 32 (4 << 3 | 0) and lands here.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 34: {
          // The instance is created only when it is missing. If field 4 appears twice in the
          // input, the second occurrence is merged into the object built for the first instead of
          // replacing it.
          if (bookkeepingSettings_ == null) {
            BookkeepingSettings = new global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings();
          }
          input.ReadMessage(BookkeepingSettings);
          break;
        }
        case 42: {
          // As with field 4, repeated occurrences of field 5 merge into one AnnualAccountsSettings
          // instance.
          if (annualAccountsSettings_ == null) {
            AnnualAccountsSettings = new global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings();
          }
          input.ReadMessage(AnnualAccountsSettings);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the FiscalYear message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static partial class Types {
    public sealed partial class BookkeepingSettings : pb::IMessage<BookkeepingSettings>
        , pb::IBufferMessage
    {
      /// <summary>
      /// Parser for the nested settings type. It is used by the codec of any list of these messages
      /// and when they are parsed on their own.
      /// </summary>
      private static readonly pb::MessageParser<BookkeepingSettings> _parser = new pb::MessageParser<BookkeepingSettings>(() => new BookkeepingSettings());
      private pb::UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<BookkeepingSettings> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Index 0 of FiscalYear's nested types, so this descriptor is resolved through the
        // FiscalYear descriptor.
        get { return global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      /// <summary>
      /// Codec for the repeated entries. Tag 10 is field 1 shifted left by 3 plus wire type 2, and
      /// the entry Parser builds each element. Writing, sizing and reading all pass this one codec,
      /// so they agree on the tag.
      /// </summary>
      private static readonly pb::FieldCodec<global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry> _repeated_bookkeepingPeriod_codec
          = pb::FieldCodec.ForMessage(10, global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Parser);
      /// <summary>
      /// The list is readonly and created empty, so the property never returns null. Callers add,
      /// remove or clear entries through the list itself.
      /// </summary>
      private readonly pbc::RepeatedField<global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry> bookkeepingPeriod_ = new pbc::RepeatedField<global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry>();

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public BookkeepingSettings() {
        OnConstruction();
      }

      partial void OnConstruction();

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public BookkeepingSettings(BookkeepingSettings other) : this() {
        // Replaces the empty list from the field initializer with a clone of the other message's
        // list. A readonly field may still be assigned inside a constructor.
        bookkeepingPeriod_ = other.bookkeepingPeriod_.Clone();
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public BookkeepingSettings Clone() {
        return new BookkeepingSettings(this);
      }

      /// <summary>Field number for the "bookkeeping_period" field.</summary>
      public const int BookkeepingPeriodFieldNumber = 1;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public pbc::RepeatedField<global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry> BookkeepingPeriod {
        // There is no setter. To replace the contents, clear the list and add new entries.
        get { return bookkeepingPeriod_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as BookkeepingSettings);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(BookkeepingSettings other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // RepeatedField.Equals compares the counts and then the elements in order, so the same
        // entries in a different order compare unequal.
        if(!bookkeepingPeriod_.Equals(other.bookkeepingPeriod_)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        var hash = 1;
        // XORed in even when the list is empty, since the list is never null.
        hash ^= bookkeepingPeriod_.GetHashCode();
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
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Writes each element as its own record under tag 10 with a length prefix. An empty list
        // writes nothing.
        bookkeepingPeriod_.WriteTo(ref output, _repeated_bookkeepingPeriod_codec);
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        var size = 0;
        // The codec's size counts, for each element, one tag byte, the length prefix and the
        // element's body. For example, two entries whose bodies are 6 bytes each add 2 × (1 + 1 +
        // 6) = 16.
        size += bookkeepingPeriod_.CalculateSize(_repeated_bookkeepingPeriod_codec);
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(BookkeepingSettings other) {
        // A null argument leaves the list unchanged.
        if (other == null) {
          return;
        }
        // Appends the other message's entries after the existing ones without matching or
        // replacing any. Merging a list of 3 into one of 2 gives 5, and merging the same settings
        // twice duplicates every entry.
        bookkeepingPeriod_.Add(other.bookkeepingPeriod_);
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        // Because parsing merges as well, entries read here are appended to any already in the
        // list.
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 10: {
              // Each occurrence of tag 10 reads one element and appends it, so the entries keep
              // their order in the input.
              bookkeepingPeriod_.AddEntriesFrom(ref input, _repeated_bookkeepingPeriod_codec);
              break;
            }
          }
        }
      }

      #region Nested types
      /// <summary>Container for nested types declared in the BookkeepingSettings message type.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static partial class Types {
        public sealed partial class BookkeepingPeriodEntry : pb::IMessage<BookkeepingPeriodEntry>
            , pb::IBufferMessage
        {
          /// <summary>
          /// Parser used by the codec that reads the list of entries in BookkeepingSettings.
          /// </summary>
          private static readonly pb::MessageParser<BookkeepingPeriodEntry> _parser = new pb::MessageParser<BookkeepingPeriodEntry>(() => new BookkeepingPeriodEntry());
          private pb::UnknownFieldSet _unknownFields;
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public static pb::MessageParser<BookkeepingPeriodEntry> Parser { get { return _parser; } }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public static pbr::MessageDescriptor Descriptor {
            // Index 0 of BookkeepingSettings' nested types, resolved through the FiscalYear chain
            // of descriptors.
            get { return global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Descriptor.NestedTypes[0]; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public BookkeepingPeriodEntry() {
            OnConstruction();
          }

          partial void OnConstruction();

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public BookkeepingPeriodEntry(BookkeepingPeriodEntry other) : this() {
            // The LocalDate is cloned so that the copies do not share it. The enum is a value type
            // and is copied directly.
            from_ = other.from_ != null ? other.from_.Clone() : null;
            bookkeepingPeriod_ = other.bookkeepingPeriod_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public BookkeepingPeriodEntry Clone() {
            return new BookkeepingPeriodEntry(this);
          }

          /// <summary>Field number for the "from" field.</summary>
          public const int FromFieldNumber = 1;
          /// <summary>
          /// LocalDate sub-message under field 1. Null means absent, and the writer then skips tag
          /// 10.
          /// </summary>
          private global::eldetec.cpm.api.proto3.frameDe.LocalDate from_;
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public global::eldetec.cpm.api.proto3.frameDe.LocalDate From {
            get { return from_; }
            set {
              from_ = value;
            }
          }

          /// <summary>Field number for the "bookkeeping_period" field.</summary>
          public const int BookkeepingPeriodFieldNumber = 2;
          /// <summary>
          /// Starts at NotSet (0), the default. While it is NotSet, writing, sizing, hashing and
          /// merging all treat the field as absent.
          /// </summary>
          private global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Types.BookkeepingPeriod bookkeepingPeriod_ = global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Types.BookkeepingPeriod.NotSet;
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Types.BookkeepingPeriod BookkeepingPeriod {
            get { return bookkeepingPeriod_; }
            set {
              bookkeepingPeriod_ = value;
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public override bool Equals(object other) {
            return Equals(other as BookkeepingPeriodEntry);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public bool Equals(BookkeepingPeriodEntry other) {
            if (ReferenceEquals(other, null)) {
              return false;
            }
            if (ReferenceEquals(other, this)) {
              return true;
            }
            // object.Equals handles one or both LocalDate values being null before it calls
            // LocalDate's own Equals.
            if (!object.Equals(From, other.From)) return false;
            // Enums compare by their numeric value, including numbers read from input that match
            // no named member.
            if (BookkeepingPeriod != other.BookkeepingPeriod) return false;
            return Equals(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public override int GetHashCode() {
            var hash = 1;
            if (from_ != null) hash ^= From.GetHashCode();
            // NotSet is skipped, so an entry with neither field set and no unknown data hashes to
            // 1.
            if (BookkeepingPeriod != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Types.BookkeepingPeriod.NotSet) hash ^= BookkeepingPeriod.GetHashCode();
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
            output.WriteRawMessage(this);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            if (from_ != null) {
              // Tag 10 is field 1 shifted left by 3 plus wire type 2, for the length-delimited
              // LocalDate.
              output.WriteRawTag(10);
              output.WriteMessage(From);
            }
            if (BookkeepingPeriod != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Types.BookkeepingPeriod.NotSet) {
              // Tag 16 is field 2 shifted left by 3 (16) plus wire type 0, a varint. Quarterly
              // (2), for example, is written as the two bytes 16 and 2.
              output.WriteRawTag(16);
              output.WriteEnum((int) BookkeepingPeriod);
            }
            if (_unknownFields != null) {
              _unknownFields.WriteTo(ref output);
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public int CalculateSize() {
            var size = 0;
            if (from_ != null) {
              // One tag byte plus the LocalDate's length prefix and body.
              size += 1 + pb::CodedOutputStream.ComputeMessageSize(From);
            }
            if (BookkeepingPeriod != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Types.BookkeepingPeriod.NotSet) {
              // One tag byte plus the varint size of the enum. Monthly, Quarterly and Yearly (1 to
              // 3) each take one byte, so a set period costs 2 bytes in total.
              size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BookkeepingPeriod);
            }
            if (_unknownFields != null) {
              size += _unknownFields.CalculateSize();
            }
            return size;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void MergeFrom(BookkeepingPeriodEntry other) {
            // A null argument leaves the entry unchanged.
            if (other == null) {
              return;
            }
            // As in FiscalYear, From is merged into an existing LocalDate, or into a new empty
            // one, rather than replaced.
            if (other.from_ != null) {
              if (from_ == null) {
                From = new global::eldetec.cpm.api.proto3.frameDe.LocalDate();
              }
              From.MergeFrom(other.From);
            }
            // Only a non-NotSet value overwrites, so merging an entry whose period is unset can
            // never clear a period set here.
            if (other.BookkeepingPeriod != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Types.BookkeepingPeriod.NotSet) {
              BookkeepingPeriod = other.BookkeepingPeriod;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                  break;
                case 10: {
                  // Repeated occurrences of field 1 merge into the same LocalDate.
                  if (from_ == null) {
                    From = new global::eldetec.cpm.api.proto3.frameDe.LocalDate();
                  }
                  input.ReadMessage(From);
                  break;
                }
                case 16: {
                  // The cast accepts any integer read, so a number that matches no named member is
                  // kept as it is and written back unchanged. A later tag 16 overwrites an earlier
                  // one.
                  BookkeepingPeriod = (global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.BookkeepingSettings.Types.BookkeepingPeriodEntry.Types.BookkeepingPeriod) input.ReadEnum();
                  break;
                }
              }
            }
          }

          #region Nested types
          /// <summary>Container for nested types declared in the BookkeepingPeriodEntry message type.</summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
          public static partial class Types {
            /// <summary>
            /// Wire values of the period. NotSet (0) is the unset default and is never written.
            /// </summary>
            public enum BookkeepingPeriod {
              [pbr::OriginalName("NOT_SET")] NotSet = 0,
              [pbr::OriginalName("MONTHLY")] Monthly = 1,
              [pbr::OriginalName("QUARTERLY")] Quarterly = 2,
              [pbr::OriginalName("YEARLY")] Yearly = 3,
            }

          }
          #endregion

        }

      }
      #endregion

    }

    public sealed partial class AnnualAccountsSettings : pb::IMessage<AnnualAccountsSettings>
        , pb::IBufferMessage
    {
      /// <summary>
      /// Parser for the annual-accounts settings, used when FiscalYear reads tag 42 and when the
      /// type is parsed on its own.
      /// </summary>
      private static readonly pb::MessageParser<AnnualAccountsSettings> _parser = new pb::MessageParser<AnnualAccountsSettings>(() => new AnnualAccountsSettings());
      private pb::UnknownFieldSet _unknownFields;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<AnnualAccountsSettings> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Index 1 of FiscalYear's nested types, the position after BookkeepingSettings.
        get { return global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public AnnualAccountsSettings() {
        OnConstruction();
      }

      partial void OnConstruction();

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public AnnualAccountsSettings(AnnualAccountsSettings other) : this() {
        // Both fields are enums copied by value, so the copy shares no objects with its source
        // apart from the cloned unknown fields.
        annualAccountsDeadline_ = other.annualAccountsDeadline_;
        typeOfAnnualAccounts_ = other.typeOfAnnualAccounts_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public AnnualAccountsSettings Clone() {
        return new AnnualAccountsSettings(this);
      }

      /// <summary>Field number for the "annual_accounts_deadline" field.</summary>
      public const int AnnualAccountsDeadlineFieldNumber = 1;
      /// <summary>
      /// Field 1, written under tag 8, starts at NotSet (0), and NotSet is treated as absent
      /// everywhere in this class.
      /// </summary>
      private global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Types.AnnualAccountsDeadline annualAccountsDeadline_ = global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Types.AnnualAccountsDeadline.NotSet;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Types.AnnualAccountsDeadline AnnualAccountsDeadline {
        get { return annualAccountsDeadline_; }
        set {
          annualAccountsDeadline_ = value;
        }
      }

      /// <summary>Field number for the "type_of_annual_accounts" field.</summary>
      public const int TypeOfAnnualAccountsFieldNumber = 2;
      /// <summary>
      /// This enum type is declared at the FiscalYear.Types level, not inside this class. Field 2
      /// starts at NotSet.
      /// </summary>
      private global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsType typeOfAnnualAccounts_ = global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsType.NotSet;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsType TypeOfAnnualAccounts {
        get { return typeOfAnnualAccounts_; }
        set {
          typeOfAnnualAccounts_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as AnnualAccountsSettings);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(AnnualAccountsSettings other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Compares both enums by numeric value before it compares the unknown fields.
        if (AnnualAccountsDeadline != other.AnnualAccountsDeadline) return false;
        if (TypeOfAnnualAccounts != other.TypeOfAnnualAccounts) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        var hash = 1;
        // Each enum is XORed in only when it is not NotSet, so an empty instance hashes to 1.
        if (AnnualAccountsDeadline != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Types.AnnualAccountsDeadline.NotSet) hash ^= AnnualAccountsDeadline.GetHashCode();
        if (TypeOfAnnualAccounts != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsType.NotSet) hash ^= TypeOfAnnualAccounts.GetHashCode();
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
        output.WriteRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        if (AnnualAccountsDeadline != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Types.AnnualAccountsDeadline.NotSet) {
          // Tag 8 is field 1 shifted left by 3 (8) plus wire type 0, varint.
          // AfterEndOfFiscalYear6Month (2), for example, is written as the bytes 8 and 2.
          output.WriteRawTag(8);
          output.WriteEnum((int) AnnualAccountsDeadline);
        }
        if (TypeOfAnnualAccounts != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsType.NotSet) {
          // Tag 16 is field 2 with wire type 0. It is the same tag value as in
          // BookkeepingPeriodEntry, but each message reads its own tags, so the two never clash.
          output.WriteRawTag(16);
          output.WriteEnum((int) TypeOfAnnualAccounts);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        var size = 0;
        if (AnnualAccountsDeadline != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Types.AnnualAccountsDeadline.NotSet) {
          // Each set enum costs one tag byte plus its varint. All named values from 1 to 3 fit in
          // one byte, so a set field adds 2.
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AnnualAccountsDeadline);
        }
        if (TypeOfAnnualAccounts != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsType.NotSet) {
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TypeOfAnnualAccounts);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(AnnualAccountsSettings other) {
        // A null argument leaves the settings unchanged.
        if (other == null) {
          return;
        }
        // Copies only values other than NotSet, so an unset field in the other message keeps the
        // value already here.
        if (other.AnnualAccountsDeadline != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Types.AnnualAccountsDeadline.NotSet) {
          AnnualAccountsDeadline = other.AnnualAccountsDeadline;
        }
        if (other.TypeOfAnnualAccounts != global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsType.NotSet) {
          TypeOfAnnualAccounts = other.TypeOfAnnualAccounts;
        }
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 8: {
              // The cast keeps any number read, whether or not it matches a named member. A later
              // tag 8 overwrites an earlier one.
              AnnualAccountsDeadline = (global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsSettings.Types.AnnualAccountsDeadline) input.ReadEnum();
              break;
            }
            case 16: {
              // Same handling as the deadline: any integer is kept, and the last occurrence wins.
              TypeOfAnnualAccounts = (global::eldetec.cpm.api.proto3.frameDe.FiscalYear.Types.AnnualAccountsType) input.ReadEnum();
              break;
            }
          }
        }
      }

      #region Nested types
      /// <summary>Container for nested types declared in the AnnualAccountsSettings message type.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static partial class Types {
        /// <summary>
        /// Deadline choices as wire values 0 to 3. NotSet (0) is the default and is never written.
        /// </summary>
        public enum AnnualAccountsDeadline {
          [pbr::OriginalName("NOT_SET")] NotSet = 0,
          [pbr::OriginalName("AFTER_END_OF_FISCAL_YEAR_3MONTH")] AfterEndOfFiscalYear3Month = 1,
          [pbr::OriginalName("AFTER_END_OF_FISCAL_YEAR_6MONTH")] AfterEndOfFiscalYear6Month = 2,
          [pbr::OriginalName("AFTER_END_OF_FISCAL_YEAR_12MONTH")] AfterEndOfFiscalYear12Month = 3,
        }

      }
      #endregion

    }

    /// <summary>
    /// Shared at FiscalYear.Types level and used by AnnualAccountsSettings' TypeOfAnnualAccounts.
    /// NotSet (0) is the unset default.
    /// </summary>
    public enum AnnualAccountsType {
      [pbr::OriginalName("NOT_SET")] NotSet = 0,
      [pbr::OriginalName("ANNUAL_ACCOUNT_TYPE_TRADE_N_TAX_BALANCE")] AnnualAccountTypeTradeNTaxBalance = 1,
      [pbr::OriginalName("ANNUAL_ACCOUNT_TYPE_TAX_BALANCE")] AnnualAccountTypeTaxBalance = 2,
      [pbr::OriginalName("ANNUAL_ACCOUNT_TYPE_CASH_BASIS")] AnnualAccountTypeCashBasis = 3,
    }

  }
  #endregion

}

#endregion

}

#endregion Designer generated code
