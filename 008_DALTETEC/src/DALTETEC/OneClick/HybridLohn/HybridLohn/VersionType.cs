using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// VtOpen is zero, so a record without a version type reads back as open.
    /// </summary>
    public enum VersionType
    {
        /// <summary>
        /// Versioning: Beginn der Gültigkeit.
        /// </summary>
        [pbr::OriginalName("VT_OPEN")] VtOpen = 0,
        /// <summary>
        /// Versioning: Ende der Gültigkeit.
        /// </summary>
        [pbr::OriginalName("VT_CLOSED")] VtClosed = 1,
        /// <summary>
        /// Der versionierter Satz wurde storniert.
        /// </summary>
        [pbr::OriginalName("VT_CANCELED")] VtCanceled = 2,
    }

    #endregion
}
