/*
 * Lists the options for refunding the employer's social insurance share as protobuf enum values.
 * Zero means that no option has been chosen.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// Erstattung SV-AG-Anteil
    /// </summary>
    public enum StaSocialInsuranceRefund
    {
        [pbr::OriginalName("SSIR_NOT_SET")] SsirNotSet = 0,
        [pbr::OriginalName("SSIR_PERCENT_50")] SsirPercent50 = 1,
        [pbr::OriginalName("SSIR_PERCENT_100")] SsirPercent100 = 2,
    }

    #endregion
}
