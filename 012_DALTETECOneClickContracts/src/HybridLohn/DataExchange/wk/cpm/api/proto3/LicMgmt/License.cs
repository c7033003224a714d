/*
 * Protobuf-net message with a numeric license id and an enabled flag, carried in the license lists
 * of the other LicMgmt messages.
 */
using ProtoBuf;

namespace DALTETEC.OneClick.Contracts.HybridLohn.DataExchange.wk.cpm.api.proto3.LicMgmt
{
    [ProtoContract()]
    public class License : IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Wire field number 1; renaming is harmless, but renumbering breaks exchange with existing
        /// peers.
        /// </summary>
        [ProtoMember(1, Name = @"license_id")]
        public int LicenseId { get; set; }

        [ProtoMember(2, Name = @"enabled")]
        public bool Enabled { get; set; }
    }
}
