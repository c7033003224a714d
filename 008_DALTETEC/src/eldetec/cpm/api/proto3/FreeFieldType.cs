/*
 * Declares the data types a free field may hold, mapped to protobuf numbers. String, at zero, is
 * the default.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums
    /// <summary>
    /// free field types
    /// </summary>
    public enum FreeFieldType
    {
        /// <summary>
        /// Protobuf JSON writes and accepts the lowercase schema names in the attributes, such as
        /// local_date.
        /// </summary>
        [pbr::OriginalName("string")] String = 0,
        [pbr::OriginalName("integer")] Integer = 1,
        [pbr::OriginalName("local_date")] LocalDate = 2,
        [pbr::OriginalName("number")] Number = 3,
        [pbr::OriginalName("currency")] Currency = 4,
        [pbr::OriginalName("bool")] Bool = 5,
        [pbr::OriginalName("selection")] Selection = 6,
        [pbr::OriginalName("group")] Group = 7,
    }
    #endregion
}
