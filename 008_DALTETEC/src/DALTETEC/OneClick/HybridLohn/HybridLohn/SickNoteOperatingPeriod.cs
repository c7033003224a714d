using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// ARBEITSUNFAEHIGKEIT_BESCHAEFTIGUNGSDAUER
    /// 
    /// Messzeitraum in Wochen bzw. Tagen
    /// </summary>
    public enum SickNoteOperatingPeriod
    {
        /// <summary>
        /// Nicht festgelegt (laut Vorbesetzung, Default)
        /// </summary>
        [pbr::OriginalName("SNOP_NOT_SET")] SnopNotSet = 0,
        /// <summary>
        /// 1 Tag
        /// </summary>
        [pbr::OriginalName("SNOP_DAY_1")] SnopDay1 = 1,
        /// <summary>
        /// 2 Tage
        /// </summary>
        [pbr::OriginalName("SNOP_DAY_2")] SnopDay2 = 2,
        /// <summary>
        /// 3 Tage
        /// </summary>
        [pbr::OriginalName("SNOP_DAY_3")] SnopDay3 = 3,
        /// <summary>
        /// 4 Tage
        /// </summary>
        [pbr::OriginalName("SNOP_DAY_4")] SnopDay4 = 4,
    }

    #endregion
}
