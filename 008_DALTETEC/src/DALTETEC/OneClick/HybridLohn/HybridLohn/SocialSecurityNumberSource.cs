using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// Quelle der Sozialversicherungsnummer
    /// </summary>
    public enum SocialSecurityNumberSource
    {
        /// <summary>
        /// Manuell erfasste Sozialversicherungsnummer
        /// </summary>
        [pbr::OriginalName("SSNS_MANUAL")] SsnsManual = 0,
        /// <summary>
        /// Sozialversicherungsnummer kam aus der SV Meldungsübermittlung 
        /// </summary>
        [pbr::OriginalName("SSNS_MESSAGE")] SsnsMessage = 1,
    }

    #endregion
}
