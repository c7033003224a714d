/*
 * Request message carrying the License entries to change, serialized with protobuf-net.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange.wk.cpm.api.proto3.LicMgmt
{
    [ProtoContract()]
    public class LicensesChangeCommand : IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Getter-only and created up front, so deserialization appends to it and callers add items
        /// rather than assign a list.
        /// </summary>
        [ProtoMember(1, Name = @"license")]
        public List<License> Licenses { get; } = new List<License>();
    }
}
