using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// 
    /// Wöchentliche Arbeitszeit bei schwerbehinderten Personen für die Ausgleichsabgabe
    /// 
    /// 01.02.2021 folgt Bemessung der Ausgleichsabgabe für die besondere Arbeitsverhaltnisse (401, 402, 405, 406, 410; 409: WAZ&lt;18) im Abgleich mit der wöchentlichen Arbeitszeit im Monat.
    /// 
    /// B_SEVERELY_DISABLED_WEEKLY_WORKING_TIME
    /// </summary>
    public enum SeverelyDisabledWeeklyWorkingTime
    {
        /// <summary>
        /// Nicht festgelegt (laut Vorbesetzung, Default)
        /// </summary>
        [pbr::OriginalName("SDWWT_NOT_SET")] SdwwtNotSet = 0,
        /// <summary>
        /// Schwerbehinderte Arbeitnehmer mit Arbeitszeit von 18 Stunden und mehr     
        /// </summary>
        [pbr::OriginalName("SDWWT_EIGHTEEN_AND_MORE")] SdwwtEighteenAndMore = 1,
        /// <summary>
        /// Schwerbehinderte Arbeitnehmer mit Arbeitszeit von unter 18 Stunden und Zustimmung des Integrationsamtes  
        /// </summary>
        [pbr::OriginalName("SDWWT_LESS_EIGHTEEN_WITH_APPROVAL_EMPLOYMENT_AGENCY")] SdwwtLessEighteenWithApprovalEmploymentAgency = 2,
        /// <summary>
        /// Schwerbehinderte Arbeitnehmer in Altersteilzeit mit Arbeitszeit von unter 18 Stunden
        /// </summary>
        [pbr::OriginalName("SDWWT_LESS_EIGHTEEN_IN_PARTIAL_RETIREMENT")] SdwwtLessEighteenInPartialRetirement = 3,
        /// <summary>
        /// Schwerbehinderte Arbeitnehmer mit einer Arbeitszeit unter 18 Stunden die nicht zustimmungsbedürftig sind.
        /// </summary>
        [pbr::OriginalName("SDWWT_LESS_EIGHTEEN_WITHOUT_APPROVAL_EMPLOYMENT_AGENCY")] SdwwtLessEighteenWithoutApprovalEmploymentAgency = 4,
    }

    #endregion
}
