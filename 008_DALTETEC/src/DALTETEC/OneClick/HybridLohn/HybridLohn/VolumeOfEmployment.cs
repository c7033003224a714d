using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// Each member's summary starts with a two-digit code equal to its enum value, for example
    /// "03." is VoeMax70DaysOr3Months = 3. Keep the code and the value matched when you add
    /// members. The proto name of value 3 has a lower-case "s" in "MONTHs". That text is what proto
    /// reflection reports, so changing it changes the name on the wire. VoeOverTo10Weeks is the
    /// only member whose summary says what happens in the following month.
    /// </summary>
    public enum VolumeOfEmployment
    {
        /// <summary>
        /// Nicht festgelegt (laut Vorbesetzung, Default)
        /// </summary>
        [pbr::OriginalName("VOE_NOT_SET")] VoeNotSet = 0,
        /// <summary>
        /// 01. keine Entgelt
        /// </summary>
        [pbr::OriginalName("VOE_NO_PAYMENT")] VoeNoPayment = 1,
        /// <summary>
        /// 02. Beschäftigung von Studenten in den Semesterferien
        /// </summary>
        [pbr::OriginalName("VOE_DURING_SEMESTER_BREAK")] VoeDuringSemesterBreak = 2,
        /// <summary>
        /// 03. bis 70 Arbeitstage im Jahr bzw. drei Monate
        /// </summary>
        [pbr::OriginalName("VOE_MAX_70_DAYS_OR_3_MONTHs")] VoeMax70DaysOr3Months = 3,
        /// <summary>
        /// 04. Bis 20 Arbeitsstunden in der Woche
        /// </summary>
        [pbr::OriginalName("VOE_UP_TO_20_HOURS")] VoeUpTo20Hours = 4,
        /// <summary>
        /// 05. Regelmäßig über 20 Wochenstunden
        /// </summary>
        [pbr::OriginalName("VOE_MORE_THAN_20_HOURS")] VoeMoreThan20Hours = 5,
        /// <summary>
        /// 06. Ausnahmesituation bei mehr als 20 Wochenstunden ( und bis 10 Wochen im Jahr)
        /// </summary>
        [pbr::OriginalName("VOE_MORE_THAN_20_HOURS_UNUSUAL")] VoeMoreThan20HoursUnusual = 6,
        /// <summary>
        /// 07. Tätigkeit im Monat über 20 Wochenstunden bis 10 Wochen im Jahr; es liegt keine geringfügig Beschäftigung aus
        /// </summary>
        [pbr::OriginalName("VOE_UP_TO_10_WEEKS")] VoeUpTo10Weeks = 7,
        /// <summary>
        /// 08. Tätigkeit im Monat über 20 Wochenstunden für mehr als 10 Wochen im Jahr; Im Folgemonat wird der Mitarbeiter als Geringverdiener gemeldet 
        /// </summary>
        [pbr::OriginalName("VOE_OVER_TO_10_WEEKS")] VoeOverTo10Weeks = 8,
    }

    #endregion
}
