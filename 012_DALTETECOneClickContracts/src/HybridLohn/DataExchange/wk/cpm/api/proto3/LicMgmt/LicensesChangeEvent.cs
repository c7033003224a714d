/*
 * Reply to a license change: a success flag, error text and the resulting License list, as
 * protobuf-net fields 1 to 3.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange.wk.cpm.api.proto3.LicMgmt
{
    [ProtoContract()]
    public class LicensesChangeEvent : IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, Name = @"succeeded")]
        public bool Succeeded { get; set; }

        /// <summary>
        /// Defaults to the empty string; with DefaultValue, protobuf-net skips writing it while it
        /// equals "".
        /// </summary>
        [ProtoMember(2, Name = @"errormessage")]
        [DefaultValue("")]
        public string Errormessage { get; set; } = "";

        [ProtoMember(3, Name = @"license")]
        public List<License> Licenses { get; } = new List<License>();
    }
}
