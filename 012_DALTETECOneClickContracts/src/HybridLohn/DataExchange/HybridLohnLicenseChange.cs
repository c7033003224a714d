/*
 * Defines protobuf-net message contracts for license changes: a command carrying License entries,
 * an event reporting success, an error text and entries, and a state event listing licenses. Each
 * class implements IExtensible, so fields the contract does not know are kept in the extension
 * data and written back on serialization. The ProtoMember numbers identify fields on the wire and
 * must stay stable for peers to read each other's messages.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange
{
    [ProtoContract]
    public class LicensesChangeCommand : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The list is get-only because protobuf-net fills the initialized instance while reading,
        /// so the property needs no setter and is never null.
        /// </summary>
        [ProtoMember(1, Name = "license")]
        public List<License> Licenses { get; } = new List<License>();
    }

    [ProtoContract]
    public class LicensesChangeEvent : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, Name = "succeeded")]
        public bool Succeeded { get; set; }

        /// <summary>
        /// "" is both the declared default and the initial value. An empty message is therefore not
        /// written, and a reader without the field still gets "" rather than null.
        /// </summary>
        [ProtoMember(2, Name = "errormessage")]
        [DefaultValue("")]
        public string Errormessage { get; set; } = "";

        [ProtoMember(3, Name = "license")]
        public List<License> Licenses { get; } = new List<License>();
    }

    [ProtoContract]
    public class License : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, Name = "license_id")]
        public int LicenseId { get; set; }

        [ProtoMember(2, Name = "enabled")]
        public bool Enabled { get; set; }
    }

    [ProtoContract]
    public class LicensesStateEvent : IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, Name = "license")]
        public List<License> Licenses { get; } = new List<License>();
    }
}
