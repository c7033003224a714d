/*
 * Identifies a companion application as a protobuf enum. The entry at zero is the default when the
 * field is unset.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums
    public enum CompanionApp
    {
        [pbr::OriginalName("akte")] Akte = 0,
        [pbr::OriginalName("dorrinex")] Dorrinex = 1,
        [pbr::OriginalName("alure")] Alure = 2,
    }
    #endregion
}
