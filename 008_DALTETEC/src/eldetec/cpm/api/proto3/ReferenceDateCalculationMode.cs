using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums
    /// <summary>
    /// Describes from which time point the offset of a reference date should be measured.
    /// </summary>
    public enum ReferenceDateCalculationMode
    {
        /// <summary>
        /// Days in the past.
        /// </summary>
        [pbr::OriginalName("before")] Before = 0,
        /// <summary>
        /// The given reference date / time passed to the services method.
        /// </summary>
        [pbr::OriginalName("on")] On = 1,
        /// <summary>
        /// In future.
        /// </summary>
        [pbr::OriginalName("after")] After = 2,
    }
    #endregion
}
