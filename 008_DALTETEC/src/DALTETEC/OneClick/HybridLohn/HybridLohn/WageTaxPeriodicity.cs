using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// Abrechnungszeitraum, insbesondere für die Lohnsteuer
    /// </summary>
    public enum WageTaxPeriodicity
    {
        /// <summary>
        /// nicht gesetzt
        /// </summary>
        [pbr::OriginalName("WTP_NOT_SET")] WtpNotSet = 0,
        /// <summary>
        /// Monatliche Abrechnung.
        /// </summary>
        [pbr::OriginalName("WTP_MONTHLY")] WtpMonthly = 1,
        /// <summary>
        /// Quartalweise Abrechnung.
        /// </summary>
        [pbr::OriginalName("WTP_QUARTERLY")] WtpQuarterly = 2,
        /// <summary>
        /// Jährliche Abrechnung.
        /// </summary>
        [pbr::OriginalName("WTP_YEARLY")] WtpYearly = 3,
        /// <summary>
        /// Wegen unregelmäßiger Bezüge deviierende Abrechnung.
        /// </summary>
        [pbr::OriginalName("WTP_DEVIATING")] WtpDeviating = 4,
    }
    #endregion
}
