/*
 * Holds a month and a year without a day, with parsing, month arithmetic, ordering and conversion
 * to a month-precision IncompleteDate. TryParse splits text on space, dot and slash and takes the
 * last two parts as year and month. Unseparated digits are sliced by length in month-first order,
 * while TryParseFromYearMonthString and ParseReverse read year-first strings. The parse paths
 * converge on TryParseFromTwoStrings, which treats year 0 with month 0 as success with a null
 * result. It also shifts short years by DateConstants.AUTO_INCREMENT_AMOUNT and checks the pair
 * with IsValidMonthYearCombination.
 */
using System;
using System.Diagnostics;

namespace DALTETEC.OneClick.Contracts
{
    public sealed class MonthYearDate : IEquatable<MonthYearDate>, IComparable<MonthYearDate>
    {
        /// <summary>
        /// These bounds are used only by the constructor; parse validation uses DateConstants
        /// instead.
        /// </summary>
        private const int MINIMUM_MONTH = 1;
        private const int MAXIMUM_MONTH = 12;

        private static readonly char[] _tryParseDelimiters = { ' ', '.', '/' };

        /// <summary>
        /// Only the month is checked here; any year is accepted, while parsing limits the year
        /// through IsValidMonthYearCombination.
        /// </summary>
        public MonthYearDate(int month, int year)
        {
            if (month is < MINIMUM_MONTH or > MAXIMUM_MONTH)
            {
                throw new ArgumentOutOfRangeException(nameof( month ));
            }

            Month = month;
            Year = year;
        }

        /// <summary>
        /// Built from DateTime.Now, so it follows the machine's local time zone.
        /// </summary>
        public static MonthYearDate Now
        {
            get
            {
                var now = DateTime.Now;
                return new MonthYearDate(now.Month, now.Year);
            }
        }

        public int Month { get; }

        public int Year { get; }

        /// <summary>
        /// Orders by year, then month; any instance sorts after null.
        /// </summary>
        public int CompareTo(MonthYearDate other)
        {
            if (other == null)
            {
                return 1;
            }

            if (Year != other.Year)
            {
                return Year.CompareTo(other.Year);
            }

            return Month.CompareTo(other.Month);
        }

        public bool Equals(MonthYearDate other)
        {
            if (other == null)
            {
                return false;
            }

            return Year == other.Year && Month == other.Month;
        }

        public override string ToString()
        {
            return $"{Month.ToString("00")}/{Year.ToString("0000")}";
        }

        /// <summary>
        /// Null maps to null. Otherwise day 0 gives a month-precision IncompleteDate, whose
        /// constructor throws ArgumentOutOfRangeException for a year outside the DateConstants
        /// range.
        /// </summary>
        public static implicit operator IncompleteDate(MonthYearDate date)
        {
            if (date == null)
            {
                return null;
            }

            return new IncompleteDate(date.Year, date.Month, 0);
        }

        /// <summary>
        /// Months are numbered 1 to 12, so a remainder of 0 means December of the previous year.
        /// Month 11 plus 3 gives 14: the year rises by one and the month becomes 2. Month 12 plus 0
        /// gives 12: the quotient raises the year, then the zero remainder becomes 12 and the year
        /// is lowered back.
        /// </summary>
        public MonthYearDate AddMonths( int months )
        {
            var newYear = Year + ( months + Month ) / MAXIMUM_MONTH;
            var newMonth = ( months + Month ) % MAXIMUM_MONTH;

            if( newMonth == 0 ) {
                newMonth = MAXIMUM_MONTH;
                --newYear;
            }

            return new MonthYearDate( newMonth, newYear );
        }

        /// <summary>
        /// Reads the number's decimal digits, e.g. 51234 is read as month 05, year 1234. A failed
        /// parse returns null instead of throwing.
        /// </summary>
        public static MonthYearDate Parse( long input )
        {
            TryParse( input.ToString(), out var result );
            return result;
        }

        /// <summary>
        /// Failure throws FormatException, but numeric zero still returns null because TryParse
        /// reports it as success. DebuggerHidden keeps the debugger from stopping inside.
        /// </summary>
        [DebuggerHidden]
        public static MonthYearDate Parse(string input)
        {
            if (!TryParse(input, out var parsedData))
            {
                throw new FormatException();
            }

            return parsedData;
        }

        public static MonthYearDate ParseReverse(string input)
        {
            TryParseFromReverseString( input, out var result );
            return result;
        }

        private static bool TryParseFromReverseString(string input, out MonthYearDate monthYearDate)
        {
            monthYearDate = null;
            // Reads yyyyMM: a numeric zero succeeds with null, otherwise the first four characters
            // are the year and the next two the month. && binds tighter than ||.
            return int.TryParse(input, out var result) && result == 0 || TryParseFromTwoStrings(input.Substring(0, 4), input.Substring(4, 2), out monthYearDate);
        }

        /// <summary>
        /// Null or whitespace-only input fails. A single part goes to the compact parser, two parts
        /// are month then year, and with three parts the leading day is dropped.
        /// </summary>
        public static bool TryParse(string input, out MonthYearDate monthYearDate)
        {
            monthYearDate = null;

            if (string.IsNullOrWhiteSpace(input))
            {
                return false;
            }

            var result = input.Trim().Split(_tryParseDelimiters);

            switch (result.Length)
            {
                case 1: return TryParseFromOneString(result[0], out monthYearDate);
                case 2: return TryParseFromTwoStrings(result[1], result[0], out monthYearDate);
                case 3: return TryParseFromTwoStrings(result[2], result[1], out monthYearDate);
                default: return false;
            }
        }

        internal static bool TryParseFromOneString(string monthYearString, out MonthYearDate monthYearDate)
        {
            monthYearDate = null;
            if (int.TryParse(monthYearString, out var result) && result == 0)
            {
                return true;
            }

            // Odd lengths get a leading "0": "512" becomes "0512" (month 05, year 12) and "51234"
            // becomes "051234" (month 05, year 1234). Eight digits are read as ddMMyyyy with the
            // day skipped. The switch uses the unpadded length, so seven digits fail.
            var monthYearMonth = monthYearString.Length % 2 == 0 ? monthYearString : monthYearString.Insert(0, "0");

            switch (monthYearString.Length)
            {
                case 3:
                case 4:
                    return TryParseFromTwoStrings(monthYearMonth.Substring(2, 2), monthYearMonth.Substring(0, 2), out monthYearDate);
                case 5:
                case 6:
                    return TryParseFromTwoStrings(monthYearMonth.Substring(2, 4), monthYearMonth.Substring(0, 2), out monthYearDate);
                case 8:
                    return TryParseFromTwoStrings(monthYearMonth.Substring(4, 4), monthYearMonth.Substring(2, 2), out monthYearDate);
                default:
                    return false;
            }
        }

        public static bool TryParseFromYearMonthString(string yearMonthString, out MonthYearDate monthYearDate)
        {
            monthYearDate = null;
            if (int.TryParse(yearMonthString, out var result) && result == 0)
            {
                return true;
            }

            // Year-first counterpart: four digits are yyMM and six are yyyyMM, e.g. "123405" gives
            // year 1234, month 05. Eight digits take the year from positions 2 to 5 and the month
            // from 6 and 7. Odd lengths get a leading space, which int.TryParse accepts as leading
            // white space.
            var monthYearMonth = yearMonthString.Length % 2 == 0 ? yearMonthString : yearMonthString.Insert(0, " ");

            switch (yearMonthString.Length)
            {
                case 3:
                case 4:
                    return TryParseFromTwoStrings(monthYearMonth.Substring(0, 2), monthYearMonth.Substring(2, 2), out monthYearDate);
                case 5:
                case 6:
                    return TryParseFromTwoStrings(monthYearMonth.Substring(0, 4), monthYearMonth.Substring(4, 2), out monthYearDate);
                case 8:
                    return TryParseFromTwoStrings(monthYearMonth.Substring(2, 4), monthYearMonth.Substring(6, 2), out monthYearDate);
                default:
                    return false;
            }
        }

        internal static bool TryParseFromTwoStrings(string yearString, string monthString, out MonthYearDate monthYearDate)
        {
            monthYearDate = null;

            if (!int.TryParse(yearString, out var year))
            {
                return false;
            }

            if (!int.TryParse(monthString, out var month))
            {
                return false;
            }

            // Both parts zero means "no date": success with a null result, checked before the year
            // shift.
            if (year == 0 && month == 0)
            {
                return true;
            }

            if (year < DateConstants.MAXIMUM_VALUE_FOR_AUTO_INCREMENT)
            {
                year += DateConstants.AUTO_INCREMENT_AMOUNT;
            }

            if (IsValidMonthYearCombination(month, year))
            {
                monthYearDate = new MonthYearDate(month, year);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The month must be 1 to 12 inclusive, while the year must lie strictly between
        /// DateConstants.MINIMUM_YEAR and MAXIMUM_YEAR.
        /// </summary>
        internal static bool IsValidMonthYearCombination(int month, int year)
        {
            return (month >= DateConstants.MINIMUM_MONTH &&
                    month <= DateConstants.MAXIMUM_MONTH &&
                    year > DateConstants.MINIMUM_YEAR &&
                    year < DateConstants.MAXIMUM_YEAR);
        }

        public static bool operator ==(MonthYearDate a, MonthYearDate b)
        {
            return GenericComparer.AreEqual(a, b);
        }

        public static bool operator !=(MonthYearDate a, MonthYearDate b)
        {
            return !GenericComparer.AreEqual(a, b);
        }

        public static bool operator <(MonthYearDate a, MonthYearDate b)
        {
            return GenericComparer.IsLesserThan(a, b);
        }

        public static bool operator <=(MonthYearDate a, MonthYearDate b)
        {
            return GenericComparer.IsLesserThanOrEqual(a, b);
        }

        public static bool operator >(MonthYearDate a, MonthYearDate b)
        {
            return GenericComparer.IsGreaterThan(a, b);
        }

        public static bool operator >=(MonthYearDate a, MonthYearDate b)
        {
            return GenericComparer.IsGreaterThanOrEqual(a, b);
        }

        public override bool Equals(object obj)
        {
            if (obj is not MonthYearDate monthYearDate)
            {
                return false;
            }

            return Equals(monthYearDate);
        }

        public override int GetHashCode()
        {
            // Year 1234, month 5 gives 123405; since a month stays below 100, distinct pairs give
            // distinct hashes.
            return Year * 100 + Month;
        }
    }
}
