using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// Art der Besteuerung bzw. einer evtl. Pauschalierung
    /// </summary>
    public enum TypeOfTaxation
    {
        /// <summary>
        /// keine Angabe, z.B. LZZ
        /// </summary>
        [pbr::OriginalName("TOT_NOT_SET")] TotNotSet = 0,
        /// <summary>
        /// This value decides which detail applies. TotTaxClass goes with a TaxClass, and
        /// TotTaxFlatRate goes with a TaxFlatRate.
        /// </summary>
        [pbr::OriginalName("TOT_TAX_CLASS")] TotTaxClass = 1,
        [pbr::OriginalName("TOT_TAX_FLAT_RATE")] TotTaxFlatRate = 2,
    }

    #endregion
}
