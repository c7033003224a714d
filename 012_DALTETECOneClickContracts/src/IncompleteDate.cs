/*
 * Represents a date that may lack its day, or both its day and month, storing zero for each
 * missing part. Values come from integers, YearDate, MonthYearDate or DateTime, or from parsed
 * text. Every constructor checks its input with IsValidIncompleteDateCombination, and the parse
 * helpers call the same check before constructing, so parsing reports invalid values by returning
 * false. Text is split on space, dot and slash and read in day, month, year order, while
 * unseparated digits are cut into fixed-width slices. Ordering, equality and hashing all compare
 * year, then month, then day, with a missing part counting as zero.
 */
using System;

namespace DALTETEC.OneClick.Contracts
{
    public sealed class IncompleteDate : IComparable<IncompleteDate>, IEquatable<IncompleteDate>
    {
        /// <summary>
        /// Separators for TryParse, so "7.5.1234", "7/5/1234" and "7 5 1234" all split into the
        /// same three parts.
        /// </summary>
        private static readonly char[] _tryParseDelimiters = { ' ', '.', '/' };

        /// <summary>
        /// Full-precision constructor; it throws ArgumentOutOfRangeException without a parameter
        /// name when validation fails. A day of zero passes validation, so this overload can also
        /// produce a value without a day.
        /// </summary>
        public IncompleteDate(int year, int month, int day)
        {
            if (!IsValidIncompleteDateCombination(year, month, day))
            {
                throw new ArgumentOutOfRangeException();
            }

            Year = year;
            Month = month;
            Day = day;
        }

        /// <summary>
        /// Month-precision constructor; validation runs with day 1, so the month must be 1 to 12
        /// and Day is stored as zero.
        /// </summary>
        public IncompleteDate(int year, int month)
        {
            if (!IsValidIncompleteDateCombination(year, month))
            {
                throw new ArgumentOutOfRangeException();
            }

            Year = year;
            Month = month;
            Day = 0;
        }

        /// <summary>
        /// Year-precision constructor; validation uses month 1 and day 1, so only the year range
        /// decides.
        /// </summary>
        public IncompleteDate(int year)
        {
            if (!IsValidIncompleteDateCombination(year))
            {
                throw new ArgumentOutOfRangeException();
            }

            Year = year;
            Month = 0;
            Day = 0;
        }

        /// <summary>
        /// Keeps only the year and checks it again against the IncompleteDate year range.
        /// </summary>
        public IncompleteDate( YearDate yearDate )
            : this( yearDate.Year )
        {
        }

        public IncompleteDate( MonthYearDate monthYearDate )
            : this( monthYearDate.Year, monthYearDate.Month )
        {
        }

        public int Day { get; }

        public int Month { get; }

        public int Year { get; }

        /// <summary>
        /// Zero marks a missing part, so each of these flags tests for a positive stored value.
        /// </summary>
        public bool HasYear => Year > 0;

        public bool HasMonth => Month > 0;

        public bool HasDay => Day > 0;

        /// <summary>
        /// Orders by year, then month, then day; a missing part is zero and sorts first, e.g.
        /// (Y,0,0) &lt; (Y,3,0) &lt; (Y,3,1). Any instance sorts after null.
        /// </summary>
        public int CompareTo(IncompleteDate other)
        {
            if (other is null)
            {
                return 1;
            }

            if (Year != other.Year)
            {
                return Year.CompareTo(other.Year);
            }

            if (Month != other.Month)
            {
                return Month.CompareTo(other.Month);
            }

            return Day.CompareTo(other.Day);
        }

        public bool Equals(IncompleteDate other)
        {
            return other is not null && Year == other.Year && Month == other.Month && Day == other.Day;
        }

        /// <summary>
        /// Picks a format by precision: dd.MM.yyyy, MM/yyyy or yyyy, all zero-padded. Any other mix
        /// of present parts, such as a day without a month, gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string date;

            if (HasDay && HasMonth && HasYear)
            {
                date = ToDateString(Year, Month, Day);
            }
            else if (!HasDay && HasMonth && HasYear)
            {
                date = ToDateString(Year, Month);
            }
            else if (!HasDay && !HasMonth && HasYear)
            {
                date = ToDateString(Year);
            }
            else
            {
                date = string.Empty;
            }

            return date;
        }

        /// <summary>
        /// Only values with year, month and day present convert; a partial value throws
        /// NotSupportedException.
        /// </summary>
        public static implicit operator DateTime(IncompleteDate date)
        {
            if (date.HasYear && date.HasMonth && date.HasDay)
            {
                return new DateTime(date.Year, date.Month, date.Day);
            }
            else
            {
                throw new NotSupportedException("DateTime only support complete dates");
            }
        }

        /// <summary>
        /// Always yields full precision, but the constructor still throws when the year lies
        /// outside the DateConstants range.
        /// </summary>
        public static implicit operator IncompleteDate(DateTime date)
        {
            return new IncompleteDate(date.Year, date.Month, date.Day);
        }

        /// <summary>
        /// Returns whatever TryParse leaves in its out value: null both for empty input and for
        /// text that fails to parse.
        /// </summary>
        public static IncompleteDate Parse(string input)
        {
            TryParse(input, out var result);
            return result;
        }

        /// <summary>
        /// Accepts exactly eight characters read as yyyyMMdd; any other length or any non-numeric
        /// slice yields null.
        /// </summary>
        public static IncompleteDate ParseReverse( string input )
        {
            TryParseFromReverseString( input, out var result );
            return result;
        }

        /// <summary>
        /// Null or empty input counts as success with a null date. Otherwise the trimmed parts are
        /// passed last-first, because the text is written day, month, year: "5.1234" becomes month
        /// 5 of year 1234. A single part goes to the compact-digit parser, and more than three
        /// parts fail.
        /// </summary>
        public static bool TryParse(string input, out IncompleteDate incompleteDate)
        {
            incompleteDate = null;

            if (string.IsNullOrEmpty(input))
            {
                return true;
            }

            var result = input.Trim().Split(_tryParseDelimiters);

            switch (result.Length)
            {
                case 1:
                    return TryParseFromOneString(result[0], out incompleteDate);
                case 2:
                    return TryParseFromTwoStrings(result[1], result[0], out incompleteDate);
                case 3:
                    return TryParseFromThreeStrings(result[2], result[1], result[0], out incompleteDate);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reads an unseparated digit string. Three or four digits are first tried as MMYY, e.g.
        /// "512" pads to "0512" and gives month 05, year 12. Five or six digits are first tried as
        /// DDMMYY.
        /// </summary>
        private static bool TryParseFromOneString(string input, out IncompleteDate incompleteDate)
        {
            incompleteDate = null;

            // A numeric zero is treated as "no date" and succeeds with a null result.
            if (int.TryParse(input, out var result) && result == 0)
            {
                return true;
            }

            string text = null;
            var length = input.Length;

            switch (length)
            {
                case 3:
                case 4:
                    text = input.PadLeft(4, '0');

                    if (TryParseFromTwoStrings(text.Substring(2, 2), text.Substring(0, 2), out incompleteDate))
                    {
                        return true;
                    }

                    break;
                case 5:
                case 6:
                    text = input.PadLeft(6, '0');

                    if (TryParseFromThreeStrings(text.Substring(4, 2), text.Substring(2, 2), text.Substring(0, 2), out incompleteDate))
                    {
                        return true;
                    }

                    break;
            }

            // Also reached when a shorter form fails validation. A rejected "512" is retried from
            // "00000512" as day "00", month "00", year "0512".
            text = input.PadLeft(8, '0');
            return TryParseFromThreeStrings(text.Substring(4, 4), text.Substring(2, 2), text.Substring(0, 2), out incompleteDate);
        }

        private static bool TryParseFromReverseString( string incompleteDateString, out IncompleteDate incompleteDate )
        {
            incompleteDate = null;
            return incompleteDateString.Length == 8 &&
                   TryParseFromThreeStrings(
                       incompleteDateString.Substring(0, 4),
                       incompleteDateString.Substring(4, 2),
                       incompleteDateString.Substring(6, 2),
                       out incompleteDate);
        }

        /// <summary>
        /// Builds a month-precision value from separate strings. Validation goes through the
        /// two-argument overload, so the month must be 1 to 12.
        /// </summary>
        internal static bool TryParseFromTwoStrings(string yearString, string monthString, out IncompleteDate incompleteDate)
        {
            incompleteDate = null;
            if (!int.TryParse(yearString, out var year))
            {
                return false;
            }

            // A year below DateConstants.MAXIMUM_VALUE_FOR_AUTO_INCREMENT is treated as short and
            // shifted by AUTO_INCREMENT_AMOUNT before validation.
            if (year < DateConstants.MAXIMUM_VALUE_FOR_AUTO_INCREMENT)
            {
                year += DateConstants.AUTO_INCREMENT_AMOUNT;
            }

            if (!int.TryParse(monthString, out var month))
            {
                return false;
            }

            if (IsValidIncompleteDateCombination(year, month))
            {
                incompleteDate = new IncompleteDate(year, month);
                return true;
            }

            return false;
        }

        private static bool TryParseFromThreeStrings(string yearString, string monthString, string dayString, out IncompleteDate incompleteDate)
        {
            incompleteDate = null;

            if (!int.TryParse(yearString, out var year))
            {
                return false;
            }

            if (year < DateConstants.MAXIMUM_VALUE_FOR_AUTO_INCREMENT)
            {
                year += DateConstants.AUTO_INCREMENT_AMOUNT;
            }

            if (!int.TryParse(monthString, out var month))
            {
                return false;
            }

            if (!int.TryParse(dayString, out var day))
            {
                return false;
            }

            // A zero day with a valid month and year gives a month-precision value. This check
            // uses MonthYearDate's bounds, which exclude the minimum and maximum years themselves.
            if (day == 0 && MonthYearDate.IsValidMonthYearCombination(month, year))
            {
                incompleteDate = new IncompleteDate(year, month, day);
                return true;
            }

            // Otherwise the general rule decides, which also admits day 0 with month 0 as a
            // year-only value.
            if (IsValidIncompleteDateCombination(year, month, day))
            {
                incompleteDate = new IncompleteDate(year, month, day);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The year must lie within DateConstants.MINIMUM_YEAR..MAXIMUM_YEAR inclusive, and month 0
        /// with day 0 means year-only. The month range is checked only together with a nonzero day.
        /// The day may not exceed DateTime.DaysInMonth, so day 29 passes for February only in leap
        /// years.
        /// </summary>
        public static bool IsValidIncompleteDateCombination(int year, int month, int day)
        {
            if (year < DateConstants.MINIMUM_YEAR || year > DateConstants.MAXIMUM_YEAR)
            {
                return false;
            }

            if (month == 0 && day == 0)
            {
                return true;
            }

            if (day != 0 && (month < DateConstants.MINIMUM_MONTH || month > DateConstants.MAXIMUM_MONTH))
            {
                return false;
            }

            return (day == 0) || DateTime.DaysInMonth(year, month) >= day;
        }

        /// <summary>
        /// Passes day 1 so that the month range check applies.
        /// </summary>
        public static bool IsValidIncompleteDateCombination(int year, int month)
        {
            return IsValidIncompleteDateCombination(year, month, 1);
        }

        /// <summary>
        /// Passes month 1 and day 1, leaving only the year range to decide.
        /// </summary>
        public static bool IsValidIncompleteDateCombination(int year)
        {
            return IsValidIncompleteDateCombination(year, 1, 1);
        }

        public static bool operator ==(IncompleteDate a, IncompleteDate b)
        {
            return GenericComparer.AreEqual(a, b);
        }

        public static bool operator !=(IncompleteDate a, IncompleteDate b)
        {
            return !GenericComparer.AreEqual(a, b);
        }

        public static bool operator <=(IncompleteDate a, IncompleteDate b)
        {
            return GenericComparer.IsLesserThanOrEqual(a, b);
        }

        public static bool operator >=(IncompleteDate a, IncompleteDate b)
        {
            return GenericComparer.IsGreaterThanOrEqual(a, b);
        }

        public static bool operator <(IncompleteDate a, IncompleteDate b)
        {
            return GenericComparer.IsLesserThan(a, b);
        }

        public static bool operator >(IncompleteDate a, IncompleteDate b)
        {
            return GenericComparer.IsGreaterThan(a, b);
        }

        public override bool Equals(object obj)
        {
            if (obj is not IncompleteDate incompleteDate)
            {
                return false;
            }

            return Equals(incompleteDate);
        }

        /// <summary>
        /// Packs the parts as decimal digits, e.g. year 1234, month 5, day 7 gives 12340507, so
        /// values that are Equal hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return Year * 10000 + Month * 100 + Day;
        }

        private static string ToDateString(int year, int month, int day)
        {
            // Day and month are padded to two digits and the year to four, matching the dd.MM.yyyy
            // form.
            return $"{day.ToString("00")}.{month.ToString("00")}.{year.ToString("0000")}";
        }

        private static string ToDateString(int year, int month)
        {
            return $"{month.ToString("00")}/{year.ToString("0000")}";
        }

        private static string ToDateString(int year)
        {
            return $"{year.ToString("0000")}";
        }
    }
}
