using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// Unbeschränkt/beschränkt steuerpflichtig   
    /// 
    /// C_B_TYPE_OF_TAX_LIABILITY
    /// </summary>
    public enum TypeOfTaxLiability
    {
        /// <summary>
        /// keine Angaben bzw. nicht relevant (laut Vorbesetzung, Default)
        /// </summary>
        [pbr::OriginalName("TOTL_NOT_SET")] TotlNotSet = 0,
        /// <summary>
        /// The enum values do not follow the order of the summary heading. Limited is 1 and
        /// unlimited is 2. Map them by name, not by assuming unlimited comes first.
        /// </summary>
        [pbr::OriginalName("TOTL_LIMITED")] TotlLimited = 1,
        [pbr::OriginalName("TOTL_UNLIMITED")] TotlUnlimited = 2,
        [pbr::OriginalName("TOTL_NO_TAX_LIABILITY")] TotlNoTaxLiability = 3,
        [pbr::OriginalName("TOTL_EXTENDED_LIMITED")] TotlExtendedLimited = 4,
    }

    #endregion
}
