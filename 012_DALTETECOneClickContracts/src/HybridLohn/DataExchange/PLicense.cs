/*
 * protobuf-net message contracts whose payloads are lists of License entries, each with an id and
 * an enabled flag. LicensesChangeEvent adds a success flag and error text beside its list. Each
 * type implements IExtensible, so fields it does not declare survive a read and re-write.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
// ReSharper disable RedundantExplicitArrayCreation
// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange;

[global::ProtoBuf.ProtoContract()]
public class LicensesChangeCommand : global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Receives undeclared fields during deserialization, so they are written back out when the
    /// object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// The list has no setter; protobuf-net adds decoded items to this existing instance. Only the
    /// number 1 goes on the wire, so renumbering breaks compatibility with the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"license")]
    public List<License> Licenses { get; } = new List<License>();
}

[global::ProtoBuf.ProtoContract()]
public class LicensesChangeEvent : global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1, Name = @"succeeded")]
    public bool Succeeded { get; set; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// DefaultValue "" matches the initializer. An empty message is therefore left off the wire and
    /// reads back as empty rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"errormessage")]
    [global::System.ComponentModel.DefaultValue("")]
    public string Errormessage { get; set; } = "";

    [global::ProtoBuf.ProtoMember(3, Name = @"license")]
    public List<License> Licenses { get; } = new List<License>();
}

[global::ProtoBuf.ProtoContract()]
public class License : global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension __pbn__extensionData;
    [global::ProtoBuf.ProtoMember(1, Name = @"license_id")]
    public int LicenseId { get; set; }

    [global::ProtoBuf.ProtoMember(2, Name = @"enabled")]
    public bool Enabled { get; set; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}

[global::ProtoBuf.ProtoContract()]
public class LicensesStateEvent : global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, Name = @"license")]
    public List<License> Licenses { get; } = new List<License>();
}
