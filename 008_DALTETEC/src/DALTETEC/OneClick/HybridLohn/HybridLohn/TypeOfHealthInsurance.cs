using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// B_TYPE_OF_HEALTH_INSURANCE
    /// </summary>
    public enum TypeOfHealthInsurance
    {
        /// <summary>
        /// Keine Angabe bzw. nicht relevant, z. B. Rentner
        /// </summary>
        [pbr::OriginalName("TOHI_NOT_SET")] TohiNotSet = 0,
        /// <summary>
        /// Pflichtversichert
        /// </summary>
        [pbr::OriginalName("TOHI_LAW")] TohiLaw = 1,
        /// <summary>
        /// Privatversichert
        /// </summary>
        [pbr::OriginalName("TOHI_PRIVATE")] TohiPrivate = 2,
        /// <summary>
        /// Freiwillig krankenversichert
        /// </summary>
        [pbr::OriginalName("TOHI_VOLUNTARY")] TohiVoluntary = 3,
    }

    #endregion
}
