/*
 * Declares the reporting intervals used in protobuf messages.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums
    /// <summary>
    /// Periodicity enumeration.
    /// </summary>
    public enum Periodicity
    {
        /// <summary>
        /// Monthly, at zero, is also the value of an unset field.
        /// </summary>
        [pbr::OriginalName("monthly")] Monthly = 0,
        [pbr::OriginalName("quarterly")] Quarterly = 1,
        [pbr::OriginalName("yearly")] Yearly = 2,
    }
    #endregion
}
