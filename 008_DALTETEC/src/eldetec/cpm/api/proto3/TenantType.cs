/*
 * Enumerates tenant kinds, which protobuf messages carry by their numbers.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums

    /// <summary>
    /// Tenant type enumeration.
    /// </summary>
    public enum TenantType
    {
        /// <summary>
        /// CpmDe is zero and is therefore the value an absent field takes.
        /// </summary>
        [pbr::OriginalName("cpm_de")] CpmDe = 0,
        [pbr::OriginalName("cpm_nl")] CpmNl = 1,
        [pbr::OriginalName("cpm_dk")] CpmDk = 2,
        [pbr::OriginalName("cpm_ocde")] CpmOcde = 3,
        [pbr::OriginalName("cpm_se")] CpmSe = 4,
    }
    #endregion
}
