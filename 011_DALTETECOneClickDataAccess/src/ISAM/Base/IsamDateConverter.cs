/*
 * Converts dates between the integer layouts stored in ISAM fields and TT.MM.JJJJ display strings.
 * ToFormattedString describes each IsamDateFmt by where day, month and year start in the
 * zero-padded digits of the number. It widens two-digit years through a century rule, and some of
 * these rules depend on the current year. ToInt64 goes the other way: it checks the text's digit
 * pattern, splits it, reorders and shortens the parts for the format, and concatenates them into a
 * number. Zero or out-of-range numbers format as 00.00.0000, and absent parts format as 00.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public static class IsamDateConverter
    {
        private const int DefaultValue = 0;
        private const int NotAvailable = -1;
        private const int MinimumIntegerDate = DefaultValue;
        private const int MaximumIntegerDate = 99999999;
        private static readonly Regex FormattedStringRegex = new Regex(@"^(\d{2})\.(\d{2})\.(\d{4})$");
        private const string ExpectedFormat = "TT.MM.JJJJ";
        private const char Separator = '.';
        /// <summary>
        /// The pivot for the plain rule: two-digit years below 51 become 20xx, and 51 and above
        /// become 19xx.
        /// </summary>
        private const int DefaultFirstTwoDigit19XxYear = 51;
        /// <summary>
        /// Subtracted from DateTime.Now.Year to get a moving pivot. If the result is 20, then 19
        /// becomes 2019 and 20 becomes 1920.
        /// </summary>
        private const int BirthdayFirstTwoDigit19XxYearOffset = 2006;
        private const int EintrittFirstTwoDigit19XxYearOffset = 1994;

        internal const string ZeroDateFormattedString = "00.00.0000";

        /// <summary>
        /// Each format becomes day, month and year start offsets in the digit string, with
        /// NotAvailable for an absent part, plus a two-digit-year flag. YyMmDd_2 always uses the
        /// fixed pivot 51 and ignores centuryType.
        /// </summary>
        public static string ToFormattedString(long integerDate, IsamDateFmt format, IsamDateCenturyTypes centuryType, bool datumComplete)
        {
            switch (format)
            {
                case IsamDateFmt.DdMmCcYy:
                    return ToFormattedString(integerDate, 0, 2, 4, IsamDateCenturyTypes.FirstTwoDigit19XxYear, datumComplete, false);
                case IsamDateFmt.DdMmYy:
                    return ToFormattedString(integerDate, 0, 2, 4, centuryType, datumComplete, true);
                case IsamDateFmt.YyMmDd:
                    return ToFormattedString(integerDate, 6, 4, 0, IsamDateCenturyTypes.FirstTwoDigit19XxYear, datumComplete, false);
                case IsamDateFmt.YyMmDd_2:
                    return ToFormattedString(integerDate, 4, 2, 0, IsamDateCenturyTypes.FirstTwoDigit19XxYear, datumComplete, true);
                case IsamDateFmt.MmCcYy:
                    return ToFormattedString(integerDate, NotAvailable, 0, 2, centuryType, datumComplete, true);
                case IsamDateFmt.CcYy:
                    return ToFormattedString(integerDate, NotAvailable, NotAvailable, 0, centuryType, datumComplete, false);
                case IsamDateFmt.YyMm:
                    return ToFormattedString(integerDate, NotAvailable, 2, 0, centuryType, datumComplete, true);
                case IsamDateFmt.MmYy:
                    return ToFormattedString(integerDate, NotAvailable, 0, 2, IsamDateCenturyTypes.FirstTwoDigit19XxYear, datumComplete, false);
                case IsamDateFmt.MmYy_2:
                    return ToFormattedString(integerDate, NotAvailable, 4, 0, IsamDateCenturyTypes.FirstTwoDigit19XxYear, datumComplete, false);
                default:
                    throw new NotImplementedException(format.ToString());
            }
        }


        private static string ToFormattedString(long integerDate, int dayIndex, int monthIndex, int yearIndex, IsamDateCenturyTypes centuryType, bool datumComplete, bool twoDigitYear)
        {
            if (integerDate < MinimumIntegerDate || integerDate > MaximumIntegerDate)
            {
                return ZeroDateFormattedString;
            }
            if (integerDate == 0)
            {
                return ZeroDateFormattedString;
            }

            var integerDateAsString = integerDate.ToString();
            // With the birthday rule and an incomplete date, the number is left-padded to six
            // digits before the parity check.
            if (!datumComplete && centuryType.Equals(IsamDateCenturyTypes.BirthdayFirstTwoDigit19XxYearOffset))
            {
                integerDateAsString = integerDate.ToString().PadLeft(6, '0');
            }

            // A leading zero of the first part is lost in the number, so an odd digit count gets
            // one zero back. For example, DdMmYy 10325 becomes "010325", giving 01, 03 and 25, and
            // 25 < 51 makes the year 2025.
            if (integerDateAsString.Length % 2 == 1)
            {
                integerDateAsString = 0 + integerDateAsString;
            }
            // Pads to the length the offsets need so Substring stays in range. For CcYy this is
            // max(-1+2, 0+4) = 4.
            var requiredLength = Math.Max(Math.Max(dayIndex, monthIndex) + 2, yearIndex + (twoDigitYear ? 2 : 4));
            integerDateAsString = integerDateAsString.PadLeft(requiredLength, '0');

            var day = 0;
            var month = 0;
            var year = 0;
            if (dayIndex > NotAvailable)
            {
                day = int.Parse(integerDateAsString.Substring(dayIndex, 2));
            }
            if (monthIndex > NotAvailable)
            {
                month = int.Parse(integerDateAsString.Substring(monthIndex, 2));
            }
            if (yearIndex > NotAvailable)
            {
                year = int.Parse(integerDateAsString.Substring(yearIndex, twoDigitYear ? 2 : 4));
                if (twoDigitYear)
                {
                    year = AddCentury(year, centuryType);
                }
            }

            // An absent day or month stays 0, so CcYy 1999 gives 00.00.1999.
            return day.ToString("00") + Separator + month.ToString("00") + Separator + year.ToString("0000");
        }

        private static int AddCentury(int year, IsamDateCenturyTypes centuryType)
        {
            switch (centuryType)
            {
                case IsamDateCenturyTypes.FirstTwoDigit19XxYear:
                case IsamDateCenturyTypes.BirthdayFirstTwoDigit19XxYearOffset:
                case IsamDateCenturyTypes.EintrittFirstTwoDigit19XxYearOffset:
                    return AddCentury(year, GetFirstYearIn19xx(centuryType));
                case IsamDateCenturyTypes.AlwaysAdd1900:
                    return year + 1900;
                case IsamDateCenturyTypes.AlwaysAdd2000:
                    return year + 2000;
                default:
                    throw new NotImplementedException(centuryType.ToString());
            }
        }

        /// <summary>
        /// The birthday and Eintritt pivots follow DateTime.Now.Year, so the same stored value can
        /// land in a different century as years pass.
        /// </summary>
        private static int GetFirstYearIn19xx(IsamDateCenturyTypes centuryType)
        {
            var currentYear = DateTime.Now.Year;
            switch (centuryType)
            {
                case IsamDateCenturyTypes.BirthdayFirstTwoDigit19XxYearOffset:
                    return currentYear - BirthdayFirstTwoDigit19XxYearOffset;
                case IsamDateCenturyTypes.EintrittFirstTwoDigit19XxYearOffset:
                    return currentYear - EintrittFirstTwoDigit19XxYearOffset;
                default:
                    return DefaultFirstTwoDigit19XxYear;
            }
        }

        /// <summary>
        /// Years below the pivot go to 2000 or later, and all others to the 1900s.
        /// </summary>
        private static int AddCentury(int year, int firstYearIn19xx)
        {
            if (year < firstYearIn19xx)
            {
                return year + 2000;
            }
            return year + 1900;
        }

        /// <summary>
        /// Blank input gives 0. Other input must be two digits, a dot, two digits, a dot and four
        /// digits, or a FormatException is thrown; the regex checks only the digit counts.
        /// </summary>
        public static long ToInt64(string formattedString, IsamDateFmt format)
        {
            if (string.IsNullOrWhiteSpace(formattedString))
            {
                return DefaultValue;
            }
            if (!FormattedStringRegex.IsMatch(formattedString))
            {
                throw new FormatException($"Erwartetes Format für Parameter '{nameof(formattedString)}': '{ExpectedFormat}'");
            }
            var parts = formattedString.Split(Separator);
            return ToInt64(parts[0], parts[1], parts[2], format);
        }

        /// <summary>
        /// Rebuilds the digit string in each format's order. Leading zeros vanish in the number:
        /// DdMmYy turns "05.03.2024" into "050324", which becomes 50324, and ToFormattedString pads
        /// it back to six digits.
        /// </summary>
        private static long ToInt64(string day, string month, string year, IsamDateFmt format)
        {
            switch (format)
            {
                case IsamDateFmt.DdMmCcYy:
                    return ToInt64(day, month, year);
                case IsamDateFmt.YyMmDd:
                    return ToInt64(year, month, day);
                case IsamDateFmt.DdMmYy:
                    return ToInt64(day, month, ToTwoDigitYearString(year));
                case IsamDateFmt.MmCcYy:
                    return ToInt64(month, ToTwoDigitYearString(year));
                case IsamDateFmt.MmYy:
                    return ToInt64(month, year);
                case IsamDateFmt.CcYy:
                    return ToInt64(year);
                case IsamDateFmt.YyMm:
                    return ToInt64(ToTwoDigitYearString(year), month);
                case IsamDateFmt.MmYy_2:
                    return ToInt64(year, month);
                case IsamDateFmt.YyMmDd_2:
                    return ToInt64(ToTwoDigitYearString(year) + month + day);
                default:
                    throw new NotImplementedException(format.ToString());
            }
        }


        private static Int64 ToInt64(params string[] parts)
        {
            return Convert.ToInt64(string.Concat(parts));
        }

        /// <summary>
        /// Keeps the last two characters of the four-digit year, dropping the century.
        /// </summary>
        private static string ToTwoDigitYearString(string year)
        {
            return year.Substring(2);
        }
    }
}
