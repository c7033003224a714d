/*
 * Internal integer limits for date handling: a year range, a month range, a wider added-month
 * range and two auto-increment values.
 */
namespace DALTETEC.OneClick.Contracts
{
    internal static class DateConstants
    {
        public const int MAXIMUM_VALUE_FOR_AUTO_INCREMENT = 100;
        public const int AUTO_INCREMENT_AMOUNT = 2000;

        public const int MINIMUM_YEAR = 1900;
        public const int MAXIMUM_YEAR = 9999;

        public const int MINIMUM_MONTH = 1;
        public const int MAXIMUM_MONTH = 12;

        /// <summary>
        /// One wider than the month range on each side.
        /// </summary>
        public const int ADD_MINIMUM_MONTH = 0;
        public const int ADD_MAXIMUM_MONTH = 13;
    }
}
