/*
 * Lists the gender options for protobuf messages.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums
    /// <summary>
    /// Genders
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Male is zero, so an unset field reads as Male rather than as a missing value.
        /// </summary>
        [pbr::OriginalName("male")] Male = 0,
        [pbr::OriginalName("female")] Female = 1,
        [pbr::OriginalName("other")] Other = 2,
    }
    #endregion
}
