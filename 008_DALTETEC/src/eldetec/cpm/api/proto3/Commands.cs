/*
 * Defines three protocol buffer message classes for commands. One carries a header plus lists of
 * clients, contacts, client team members, relationships and employees; one carries a header plus a
 * companion configuration; one carries a header plus a single client team member. Callers fill
 * fields through properties, CalculateSize and InternalWriteTo turn them into wire bytes, and the
 * static Parser or MergeFrom rebuild an instance by reading tags in InternalMergeFrom. Fields
 * whose tags a class does not recognise are kept in _unknownFields and written back out. Clone,
 * Equals, GetHashCode, sizing, writing and merging each walk the same set of fields, so a field
 * added to one of them must be added to all.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3 {
    /// <summary>
    /// Command with one optional Header (field 1) and five repeated message lists (fields 2 to 6).
    /// The lists are created with the object and are never null. Header stays null until it is set,
    /// merged or read.
    /// </summary>
    public sealed class ClientFullSyncCommand : pb::IMessage<ClientFullSyncCommand>
        , pb::IBufferMessage
    {
        /// <summary>
        /// Shared parser whose factory lambda gives each parse a fresh empty instance, which
        /// InternalMergeFrom then fills.
        /// </summary>
        private static readonly pb::MessageParser<ClientFullSyncCommand> _parser = new pb::MessageParser<ClientFullSyncCommand>(() => new ClientFullSyncCommand());
        /// <summary>
        /// Holds fields read from input whose tag matches no case in InternalMergeFrom. It stays
        /// null until such a field turns up or a merge or clone brings one in.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<ClientFullSyncCommand> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Resolves the descriptor by position 14 in the message type list of
            // CommandsReflection.Descriptor, so reflection-based code sees this type only if that
            // index points at its entry.
            get { return global::eldetec.cpm.api.proto3.CommandsReflection.Descriptor.MessageTypes[14]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            // Explicit interface form, so code holding only an IMessage reaches the same static
            // descriptor.
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ClientFullSyncCommand() {
        }

        /// <summary>
        /// Copy constructor used by Clone. Header is copied through its own Clone when present, and
        /// each list is replaced by a clone, so adding to or removing from the copy's lists leaves
        /// the source's lists alone. Unknown fields are cloned as a set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ClientFullSyncCommand(ClientFullSyncCommand other) : this() {
            // A null header stays null in the copy rather than becoming an empty Header, so the
            // copy writes the same bytes as the source.
            header_ = other.header_ != null ? other.header_.Clone() : null;
            clients_ = other.clients_.Clone();
            contacts_ = other.contacts_.Clone();
            clientTeamMembers_ = other.clientTeamMembers_.Clone();
            relationship_ = other.relationship_.Clone();
            employees_ = other.employees_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public ClientFullSyncCommand Clone() {
            // Returns a new instance through the copy constructor; adding to or removing from the
            // clone's lists, or replacing its header, leaves this instance as it was.
            return new ClientFullSyncCommand(this);
        }

        /// <summary>Field number for the "header" field.</summary>
        public const int HeaderFieldNumber = 1;
        /// <summary>
        /// Backing field for field 1. Null means absent, and the write, size and hash steps each
        /// test it before use.
        /// </summary>
        private global::eldetec.cpm.api.proto3.Header header_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::eldetec.cpm.api.proto3.Header Header {
            get { return header_; }
            // There is no null check, so assigning null clears the header, which is then left out
            // of the wire output and the hash. The assigned object is stored by reference, not
            // copied.
            set {
                header_ = value;
            }
        }

        /// <summary>Field number for the "clients" field.</summary>
        public const int ClientsFieldNumber = 2;
        /// <summary>
        /// Codec for the clients list. 18 is the wire tag: field number 2 shifted left by three
        /// bits and combined with wire type 2 (length-delimited), that is 2*8+2.
        /// </summary>
        private static readonly pb::FieldCodec<global::eldetec.cpm.api.proto3.Client> _repeated_clients_codec
            = pb::FieldCodec.ForMessage(18, global::eldetec.cpm.api.proto3.Client.Parser);
        /// <summary>
        /// Readonly, so the list object itself cannot be swapped. Callers change its contents
        /// through the Clients property, and MergeFrom and parsing append to it.
        /// </summary>
        private readonly pbc::RepeatedField<global::eldetec.cpm.api.proto3.Client> clients_ = new pbc::RepeatedField<global::eldetec.cpm.api.proto3.Client>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::eldetec.cpm.api.proto3.Client> Clients {
            get { return clients_; }
        }

        /// <summary>Field number for the "contacts" field.</summary>
        public const int ContactsFieldNumber = 3;
        /// <summary>
        /// Tag 26 is field 3 with wire type 2: 3*8+2.
        /// </summary>
        private static readonly pb::FieldCodec<global::eldetec.cpm.api.proto3.Contact> _repeated_contacts_codec
            = pb::FieldCodec.ForMessage(26, global::eldetec.cpm.api.proto3.Contact.Parser);
        private readonly pbc::RepeatedField<global::eldetec.cpm.api.proto3.Contact> contacts_ = new pbc::RepeatedField<global::eldetec.cpm.api.proto3.Contact>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::eldetec.cpm.api.proto3.Contact> Contacts {
            get { return contacts_; }
        }

        /// <summary>Field number for the "clientTeamMembers" field.</summary>
        public const int ClientTeamMembersFieldNumber = 4;
        /// <summary>
        /// Tag 34 is 4*8+2, for the client team member list.
        /// </summary>
        private static readonly pb::FieldCodec<global::eldetec.cpm.api.proto3.ClientTeamMember> _repeated_clientTeamMembers_codec
            = pb::FieldCodec.ForMessage(34, global::eldetec.cpm.api.proto3.ClientTeamMember.Parser);
        private readonly pbc::RepeatedField<global::eldetec.cpm.api.proto3.ClientTeamMember> clientTeamMembers_ = new pbc::RepeatedField<global::eldetec.cpm.api.proto3.ClientTeamMember>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::eldetec.cpm.api.proto3.ClientTeamMember> ClientTeamMembers {
            get { return clientTeamMembers_; }
        }

        /// <summary>Field number for the "relationship" field.</summary>
        public const int RelationshipFieldNumber = 5;
        /// <summary>
        /// Tag 42 is 5*8+2, field 5 with length-delimited entries.
        /// </summary>
        private static readonly pb::FieldCodec<global::eldetec.cpm.api.proto3.Relationship> _repeated_relationship_codec
            = pb::FieldCodec.ForMessage(42, global::eldetec.cpm.api.proto3.Relationship.Parser);
        private readonly pbc::RepeatedField<global::eldetec.cpm.api.proto3.Relationship> relationship_ = new pbc::RepeatedField<global::eldetec.cpm.api.proto3.Relationship>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::eldetec.cpm.api.proto3.Relationship> Relationship {
            get { return relationship_; }
        }

        /// <summary>Field number for the "employees" field.</summary>
        public const int EmployeesFieldNumber = 6;
        /// <summary>
        /// Tag 50 is 6*8+2, for the employee list.
        /// </summary>
        private static readonly pb::FieldCodec<global::eldetec.cpm.api.proto3.Employee> _repeated_employees_codec
            = pb::FieldCodec.ForMessage(50, global::eldetec.cpm.api.proto3.Employee.Parser);
        private readonly pbc::RepeatedField<global::eldetec.cpm.api.proto3.Employee> employees_ = new pbc::RepeatedField<global::eldetec.cpm.api.proto3.Employee>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::eldetec.cpm.api.proto3.Employee> Employees {
            get { return employees_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            // The as-cast turns an object of any other type into null, which the typed overload
            // answers with false.
            return Equals(other as ClientFullSyncCommand);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(ClientFullSyncCommand other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            // The same-instance check short-circuits before any list comparison.
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Header, other.Header)) return false;
            if(!clients_.Equals(other.clients_)) return false;
            if(!contacts_.Equals(other.contacts_)) return false;
            if(!clientTeamMembers_.Equals(other.clientTeamMembers_)) return false;
            if(!relationship_.Equals(other.relationship_)) return false;
            if(!employees_.Equals(other.employees_)) return false;
            // Uses the static object.Equals, so two null unknown-field sets count as equal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            // Starts at 1 and XORs in each field's hash. An absent header and absent unknown
            // fields contribute nothing, in line with Equals treating them as null.
            int hash = 1;
            if (header_ != null) hash ^= Header.GetHashCode();
            // Lists are hashed even when empty, consistent with Equals comparing them
            // unconditionally.
            hash ^= clients_.GetHashCode();
            hash ^= contacts_.GetHashCode();
            hash ^= clientTeamMembers_.GetHashCode();
            hash ^= relationship_.GetHashCode();
            hash ^= employees_.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
            // Renders the message as JSON text for logs and debugging, not as wire bytes.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            // Hands off to the library, which calls InternalWriteTo through IBufferMessage with a
            // WriteContext over the stream.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Fields go out in field-number order: header first, then each list, then unknown
            // fields last.
            if (header_ != null) {
                // Tag 10 is field 1 with wire type 2 (1*8+2). WriteMessage then emits the header's
                // length followed by its bytes.
                output.WriteRawTag(10);
                output.WriteMessage(Header);
            }
            // Writes one tag-plus-message entry per list element; an empty list writes nothing.
            clients_.WriteTo(ref output, _repeated_clients_codec);
            contacts_.WriteTo(ref output, _repeated_contacts_codec);
            clientTeamMembers_.WriteTo(ref output, _repeated_clientTeamMembers_codec);
            relationship_.WriteTo(ref output, _repeated_relationship_codec);
            employees_.WriteTo(ref output, _repeated_employees_codec);
            // Unknown fields are written after all known fields, so they end up at the end of the
            // output wherever they appeared in the input.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            // Must count exactly the bytes InternalWriteTo emits, since length prefixes written
            // for this message depend on it.
            int size = 0;
            if (header_ != null) {
                // One byte for tag 10 plus ComputeMessageSize, which covers the length varint and
                // the body. A header with a 5-byte body gives 1 + (1 + 5) = 7 bytes.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
            }
            // Each list adds, per element, one tag byte plus that element's length prefix and
            // body. Three clients of 10 bytes each add 3 * (1 + 1 + 10) = 36.
            size += clients_.CalculateSize(_repeated_clients_codec);
            size += contacts_.CalculateSize(_repeated_contacts_codec);
            size += clientTeamMembers_.CalculateSize(_repeated_clientTeamMembers_codec);
            size += relationship_.CalculateSize(_repeated_relationship_codec);
            size += employees_.CalculateSize(_repeated_employees_codec);
            // Unknown fields count toward the size only when some were kept.
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(ClientFullSyncCommand other) {
            if (other == null) {
                return;
            }
            if (other.header_ != null) {
                // Creates an empty header first so MergeFrom has a target; the other message's
                // header object itself is not stored here.
                if (header_ == null) {
                    Header = new global::eldetec.cpm.api.proto3.Header();
                }
                Header.MergeFrom(other.Header);
            }
            // Appends rather than replaces. With 2 clients here and 3 in other, this ends with 5,
            // the original 2 first. Duplicate entries are kept.
            clients_.Add(other.clients_);
            contacts_.Add(other.contacts_);
            clientTeamMembers_.Add(other.clientTeamMembers_);
            relationship_.Add(other.relationship_);
            employees_.Add(other.employees_);
            // UnknownFieldSet.MergeFrom returns the combined set, which must be assigned back
            // because this side may start out null.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            // Reads from a CodedInputStream by letting the library drive InternalMergeFrom with a
            // ParseContext. Values already held are kept and merged into, not cleared.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length-limited message,
            // which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Unrecognised tags, including a known field number sent with another wire
                    // type, are stored as unknown fields instead of stopping the parse.
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 10: {
                    // The header is created only the first time tag 10 appears. A second
                    // occurrence is read into the header already present rather than replacing it.
                    if (header_ == null) {
                        Header = new global::eldetec.cpm.api.proto3.Header();
                    }
                    input.ReadMessage(Header);
                    break;
                }
                case 18: {
                    // Adds entries for each occurrence of tag 18, so list entries keep their input
                    // order. Entries already in the list stay in front.
                    clients_.AddEntriesFrom(ref input, _repeated_clients_codec);
                    break;
                }
                case 26: {
                    contacts_.AddEntriesFrom(ref input, _repeated_contacts_codec);
                    break;
                }
                case 34: {
                    clientTeamMembers_.AddEntriesFrom(ref input, _repeated_clientTeamMembers_codec);
                    break;
                }
                case 42: {
                    relationship_.AddEntriesFrom(ref input, _repeated_relationship_codec);
                    break;
                }
                case 50: {
                    employees_.AddEntriesFrom(ref input, _repeated_employees_codec);
                    break;
                }
            }
            }
        }

    }

    /// <summary>
    /// Command pairing an optional Header (field 1) with an optional CompanionConfiguration (field
    /// 2). Both start null and are written only when set.
    /// </summary>
    public sealed class UpdateCompanionConfigurationCommand : pb::IMessage<UpdateCompanionConfigurationCommand>
        , pb::IBufferMessage
    {
        /// <summary>
        /// Parser whose factory yields an empty instance for each parse.
        /// </summary>
        private static readonly pb::MessageParser<UpdateCompanionConfigurationCommand> _parser = new pb::MessageParser<UpdateCompanionConfigurationCommand>(() => new UpdateCompanionConfigurationCommand());
        /// <summary>
        /// Unknown wire fields collected during parsing and carried through clone, merge and write.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<UpdateCompanionConfigurationCommand> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Descriptor looked up at index 15 of the same message type list used by the other
            // command classes.
            get { return global::eldetec.cpm.api.proto3.CommandsReflection.Descriptor.MessageTypes[15]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public UpdateCompanionConfigurationCommand() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public UpdateCompanionConfigurationCommand(UpdateCompanionConfigurationCommand other) : this() {
            header_ = other.header_ != null ? other.header_.Clone() : null;
            companionConfiguration_ = other.companionConfiguration_ != null ? other.companionConfiguration_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public UpdateCompanionConfigurationCommand Clone() {
            // Produces the copy through the copy constructor, so replacing a field on the clone
            // does not touch this instance.
            return new UpdateCompanionConfigurationCommand(this);
        }

        /// <summary>Field number for the "header" field.</summary>
        public const int HeaderFieldNumber = 1;
        private global::eldetec.cpm.api.proto3.Header header_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::eldetec.cpm.api.proto3.Header Header {
            get { return header_; }
            set {
                header_ = value;
            }
        }

        /// <summary>Field number for the "companionConfiguration" field.</summary>
        public const int CompanionConfigurationFieldNumber = 2;
        /// <summary>
        /// Backing field for field 2. Null marks it absent for writing, sizing, hashing and
        /// merging.
        /// </summary>
        private global::eldetec.cpm.api.proto3.CompanionConfiguration companionConfiguration_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::eldetec.cpm.api.proto3.CompanionConfiguration CompanionConfiguration {
            get { return companionConfiguration_; }
            // Setting null removes the configuration from the output. The assigned object is kept
            // by reference, so later edits to it show through this command.
            set {
                companionConfiguration_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as UpdateCompanionConfigurationCommand);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(UpdateCompanionConfigurationCommand other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Header, other.Header)) return false;
            if (!object.Equals(CompanionConfiguration, other.CompanionConfiguration)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            // Only present fields are XORed into the starting value of 1, so a command with
            // neither field set and no unknown fields hashes to 1.
            int hash = 1;
            if (header_ != null) hash ^= Header.GetHashCode();
            if (companionConfiguration_ != null) hash ^= CompanionConfiguration.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            // Delegates to InternalWriteTo through the library's write path.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Header goes before the configuration, in field-number order.
            if (header_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Header);
            }
            if (companionConfiguration_ != null) {
                // Tag 18 is field 2 with wire type 2 (2*8+2), followed by the configuration's
                // length and bytes.
                output.WriteRawTag(18);
                output.WriteMessage(CompanionConfiguration);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            // Mirrors InternalWriteTo step for step; each present field costs one tag byte plus
            // its length-prefixed body.
            int size = 0;
            if (header_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
            }
            if (companionConfiguration_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompanionConfiguration);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(UpdateCompanionConfigurationCommand other) {
            if (other == null) {
                return;
            }
            if (other.header_ != null) {
                if (header_ == null) {
                    Header = new global::eldetec.cpm.api.proto3.Header();
                }
                Header.MergeFrom(other.Header);
            }
            if (other.companionConfiguration_ != null) {
                if (companionConfiguration_ == null) {
                    CompanionConfiguration = new global::eldetec.cpm.api.proto3.CompanionConfiguration();
                }
                CompanionConfiguration.MergeFrom(other.CompanionConfiguration);
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            // Parses from a stream on top of whatever this instance already holds.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // Loops until ReadTag yields 0 at the end of the data.
            while ((tag = input.ReadTag()) != 0) {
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
                    // A repeated tag 18 is read into the configuration created earlier rather than
                    // replacing it.
                    if (companionConfiguration_ == null) {
                        CompanionConfiguration = new global::eldetec.cpm.api.proto3.CompanionConfiguration();
                    }
                    input.ReadMessage(CompanionConfiguration);
                    break;
                }
            }
            }
        }

    }

    /// <summary>
    /// Command pairing an optional Header (field 1) with one optional ClientTeamMember (field 2).
    /// ClientFullSyncCommand holds a list of team members; this carries at most one.
    /// </summary>
    public sealed class AddToClientTeamCommand : pb::IMessage<AddToClientTeamCommand>
        , pb::IBufferMessage
    {
        /// <summary>
        /// Fresh empty instance per parse, filled by InternalMergeFrom.
        /// </summary>
        private static readonly pb::MessageParser<AddToClientTeamCommand> _parser = new pb::MessageParser<AddToClientTeamCommand>(() => new AddToClientTeamCommand());
        /// <summary>
        /// Keeps fields with unrecognised tags so they are written back on output.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<AddToClientTeamCommand> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Index 16 into the shared message type list from CommandsReflection.Descriptor.
            get { return global::eldetec.cpm.api.proto3.CommandsReflection.Descriptor.MessageTypes[16]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public AddToClientTeamCommand() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public AddToClientTeamCommand(AddToClientTeamCommand other) : this() {
            header_ = other.header_ != null ? other.header_.Clone() : null;
            clientTeamMember_ = other.clientTeamMember_ != null ? other.clientTeamMember_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public AddToClientTeamCommand Clone() {
            return new AddToClientTeamCommand(this);
        }

        /// <summary>Field number for the "header" field.</summary>
        public const int HeaderFieldNumber = 1;
        private global::eldetec.cpm.api.proto3.Header header_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::eldetec.cpm.api.proto3.Header Header {
            get { return header_; }
            set {
                header_ = value;
            }
        }

        /// <summary>Field number for the "clientTeamMember" field.</summary>
        public const int ClientTeamMemberFieldNumber = 2;
        /// <summary>
        /// Backing field for field 2; null means no team member is carried.
        /// </summary>
        private global::eldetec.cpm.api.proto3.ClientTeamMember clientTeamMember_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::eldetec.cpm.api.proto3.ClientTeamMember ClientTeamMember {
            get { return clientTeamMember_; }
            // Stores the reference as given, with no null check or copy.
            set {
                clientTeamMember_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as AddToClientTeamCommand);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(AddToClientTeamCommand other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(Header, other.Header)) return false;
            if (!object.Equals(ClientTeamMember, other.ClientTeamMember)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            // Seeded with 1; each present field XORs its hash in.
            int hash = 1;
            if (header_ != null) hash ^= Header.GetHashCode();
            if (clientTeamMember_ != null) hash ^= ClientTeamMember.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            // Serialises through the library, which calls InternalWriteTo.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Writes tag 10 and the header, then tag 18 and the team member, each only if
            // non-null, then unknown fields.
            if (header_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Header);
            }
            if (clientTeamMember_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(ClientTeamMember);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            // Uses the same order and conditions as InternalWriteTo, so the count matches what is
            // written. A team member with a 20-byte body adds 1 + 1 + 20 = 22.
            int size = 0;
            if (header_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Header);
            }
            if (clientTeamMember_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClientTeamMember);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(AddToClientTeamCommand other) {
            if (other == null) {
                return;
            }
            if (other.header_ != null) {
                if (header_ == null) {
                    Header = new global::eldetec.cpm.api.proto3.Header();
                }
                Header.MergeFrom(other.Header);
            }
            if (other.clientTeamMember_ != null) {
                // Without creating a target first, calling MergeFrom on the null field would throw
                // a NullReferenceException.
                if (clientTeamMember_ == null) {
                    ClientTeamMember = new global::eldetec.cpm.api.proto3.ClientTeamMember();
                }
                ClientTeamMember.MergeFrom(other.ClientTeamMember);
            }
            // Combines unknown fields from both sides, keeping this side's as well.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            // Reads from the stream into this instance, merging with what it already holds.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // Reads tags until 0 marks the end of input.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Any tag other than 10 or 18 is kept as an unknown field rather than
                    // rejected.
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
                    // The team member is created on the first tag 18; later occurrences are read
                    // into it.
                    if (clientTeamMember_ == null) {
                        ClientTeamMember = new global::eldetec.cpm.api.proto3.ClientTeamMember();
                    }
                    input.ReadMessage(ClientTeamMember);
                    break;
                }
            }
            }
        }
    }

}
