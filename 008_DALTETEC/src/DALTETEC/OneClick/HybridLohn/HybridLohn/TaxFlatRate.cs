/*
 * Lists the flat-rate wage taxation options for protobuf messages. Zero marks that no flat rate
 * has been chosen.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// B_TAX_FLAT_RATE
    /// </summary>
    public enum TaxFlatRate
    {
        /// <summary>
        /// not set.
        /// </summary>
        [pbr::OriginalName("TFR_NOT_SET")] TfrNotSet = 0,
        /// <summary>
        /// The serialized form carries only these numbers, so renumbering would misread stored or
        /// transmitted data.
        /// </summary>
        [pbr::OriginalName("TFR_CONSISTENT_FLAT_TAX_2")] TfrConsistentFlatTax2 = 1,
        [pbr::OriginalName("TFR_FLAT_TAX_RATE_20")] TfrFlatTaxRate20 = 2,
        [pbr::OriginalName("TFR_FLAT_TAX_RATE_25")] TfrFlatTaxRate25 = 3,
    }

    #endregion
}
