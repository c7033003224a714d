/*
 * Protobuf message reporting license states as a repeated License field numbered 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange.wk.cpm.api.proto3.LicMgmt
{
    [ProtoContract()]
    public class LicensesStateEvent : IExtensible
    {
        /// <summary>
        /// Unknown incoming fields are kept here, so re-serializing the message does not drop them.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, Name = @"license")]
        public List<License> Licenses { get; } = new List<License>();
    }
}
