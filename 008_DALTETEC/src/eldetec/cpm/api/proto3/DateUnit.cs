using pbr = global::Google.Protobuf.Reflection;

namespace eldetec.cpm.api.proto3
{
    #region Enums
    /// <summary>
    /// Date units.
    /// </summary>
    public enum DateUnit
    {
        /// <summary>
        /// A workday
        /// </summary>
        [pbr::OriginalName("workday")] Workday = 0,
        /// <summary>
        /// A bankday.
        /// </summary>
        [pbr::OriginalName("bankday")] Bankday = 1,
        /// <summary>
        /// A week.
        /// </summary>
        [pbr::OriginalName("week")] Week = 2,
        /// <summary>
        /// A month.
        /// </summary>
        [pbr::OriginalName("month")] Month = 3,
        /// <summary>
        /// A day in a week for example Monday.
        /// </summary>
        [pbr::OriginalName("weekday")] Weekday = 4,
        /// <summary>
        /// WeekdayMoveOnHoliday has no comment in this file. Its name is the only hint that it
        /// differs from Weekday where a holiday is concerned. Do not assume it behaves like
        /// Weekday.
        /// </summary>
        [pbr::OriginalName("weekday_move_on_holiday")] WeekdayMoveOnHoliday = 5,
    }
    #endregion
}
