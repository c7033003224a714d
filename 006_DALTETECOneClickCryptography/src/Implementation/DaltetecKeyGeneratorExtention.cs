/*
 * Supplies time values as extension methods on any object, so classes here can call
 * this.GetTicks() without holding a clock. Each method uses local time until
 * UtcUmstellungsStichtag and UTC after it. It returns either raw ticks or the time formatted to
 * the hour.
 */
using System;

namespace DALTETEC.OneClick.Cryptography.Implementation
{
    public static class DaltetecKeyGeneratorExtention
    {
        /// <summary>
        /// Public and writable: changing it switches every method here between local time and UTC,
        /// which also changes every hour-based key.
        /// </summary>
        public static DateTime UtcUmstellungsStichtag = new DateTime(2022, 1, 5);
        /// <summary>
        /// Minutes are the literal 00, so all times within one hour give the same string, e.g.
        /// 14:05 and 14:59 both end in "14:00". ToString uses the current culture, whose time
        /// separator replaces ':'.
        /// </summary>
        public static string DateTimeHourFormat = "yyyy.MM.dd HH:00";

        /// <summary>
        /// Get Current hour diff from UTC time or Local time.
        /// </summary>
        /// <param name="obj">null object.</param>
        /// <returns>Get Current Hour as string.</returns>
        public static string GetCurrentHourAsString(this object obj)
        {
            // The switch compares local time, not UTC, with the cut-off.
            return DateTime.Now > UtcUmstellungsStichtag
                ? DateTime.UtcNow.ToString(DateTimeHourFormat)
                : DateTime.Now.ToString(DateTimeHourFormat);
        }

        /// <summary>
        /// Gets dateTime as string regarding current or utc time.
        /// </summary>
        /// <param name="obj">Empty object.</param>
        /// <param name="offSetMinutes">Minute diff to current time.</param>
        /// <returns>string of hour.</returns>
        public static string GetHourAsString(this object obj, int offSetMinutes)
        {
            return DateTime.Now > UtcUmstellungsStichtag
                ? DateTime.UtcNow.AddMinutes(offSetMinutes).ToString(DateTimeHourFormat)
                : DateTime.Now.AddMinutes(offSetMinutes).ToString(DateTimeHourFormat);
        }

        /// <summary>
        /// Gets the current time ticks by current time or utc time.
        /// </summary>
        /// <param name="obj">Empty Object.</param>
        /// <returns>The ticks.</returns>
        public static long GetTicks(this object obj)
        {
            return DateTime.Now > UtcUmstellungsStichtag
                ? DateTime.UtcNow.Ticks
                : DateTime.Now.Ticks;
        }

        /// <summary>
        /// Gets the ticks with a minute diff.
        /// </summary>
        /// <param name="obj">Empty object.</param>
        /// <param name="offSetMinutes">Offset in minutes to current time.</param>
        /// <returns>Ticks.</returns>
        public static long GetTicks(this object obj, int offSetMinutes)
        {
            return DateTime.Now > UtcUmstellungsStichtag
                ? DateTime.UtcNow.AddMinutes(offSetMinutes).Ticks
                : DateTime.Now.AddMinutes(offSetMinutes).Ticks;
        }
    }
}
