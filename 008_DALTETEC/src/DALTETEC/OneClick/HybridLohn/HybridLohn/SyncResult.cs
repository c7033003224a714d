/*
 * Reports a sync outcome as a protobuf enum. Success is zero, so an unset field reads as SrOk.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    public enum SyncResult
    {
        [pbr::OriginalName("SR_OK")] SrOk = 0,
        [pbr::OriginalName("SR_ERROR")] SrError = 1,
    }

    #endregion
}
