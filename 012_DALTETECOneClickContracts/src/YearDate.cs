/*
 * Wraps a single year, accepting 0..DateConstants.MAXIMUM_YEAR and shifting years below
 * MAXIMUM_VALUE_FOR_AUTO_INCREMENT by AUTO_INCREMENT_AMOUNT on construction. Parse throws
 * FormatException where TryParse returns false. The string overload of TryParse converts to int
 * and forwards to the integer overload. Equality, ordering and hashing all use the stored Year,
 * and an implicit conversion to long exposes its last two digits.
 */
using System;

namespace DALTETEC.OneClick.Contracts
{
    public sealed class YearDate : IEquatable<YearDate>, IComparable<YearDate>
    {
        public YearDate(int year)
        {
            // The range check runs on the raw input, before any shift.
            if (year < 0 || year > DateConstants.MAXIMUM_YEAR)
            {
                throw new ArgumentOutOfRangeException(nameof( year ));
            }

            if (year < DateConstants.MAXIMUM_VALUE_FOR_AUTO_INCREMENT)
            {
                year += DateConstants.AUTO_INCREMENT_AMOUNT;
            }

            Year = year;
        }

        public int Year { get; }

        public static YearDate Now => new YearDate(DateTime.Now.Year);

        /// <summary>
        /// Both bounds are built through the constructor during type initialization, so its range
        /// check and shift apply to them too.
        /// </summary>
        public static YearDate MinimumValue { get; } = new YearDate(DateConstants.MINIMUM_YEAR);

        public static YearDate MaximumValue { get; } = new YearDate(DateConstants.MAXIMUM_YEAR);

        public int CompareTo(YearDate other)
        {
            if (other is null)
            {
                return 1;
            }

            return Year.CompareTo(other.Year);
        }

        public bool Equals(YearDate other)
        {
            // The static object.Equals returns true when other is null, which makes a null
            // argument compare unequal.
            if (Equals(other, null))
            {
                return false;
            }

            return Year == other.Year;
        }

        public static implicit operator long(YearDate yearDate)
        {
            // Keeps only the last two digits: year 1234 converts to 34.
            return Convert.ToInt64(yearDate.Year % 100);
        }

        public override string ToString()
        {
            return $"{Year.ToString("0000")}";
        }

        public static YearDate Parse(string input)
        {
            if (!TryParse(input, out var parsedData))
            {
                throw new FormatException();
            }

            return parsedData;
        }

        public static bool TryParse( string input, out YearDate yearDate )
        {
            yearDate = null;
            return int.TryParse( input, out var result ) && TryParse( result, out yearDate );
        }

        public static bool TryParse( int input, out YearDate yearDate )
        {
            yearDate = null;

            var year = input;

            // Returns false for input outside 0..MAXIMUM_YEAR instead of throwing as the
            // constructor does.
            if( year is < 0 or > DateConstants.MAXIMUM_YEAR ) {
                return false;
            }

            if( year < DateConstants.MAXIMUM_VALUE_FOR_AUTO_INCREMENT ) {
                year += DateConstants.AUTO_INCREMENT_AMOUNT;
            }

            yearDate = new YearDate( year );

            return true;
        }

        public static bool operator ==(YearDate a, YearDate b)
        {
            return GenericComparer.AreEqual(a, b);
        }

        public static bool operator !=(YearDate a, YearDate b)
        {
            return !GenericComparer.AreEqual(a, b);
        }

        public static bool operator <(YearDate a, YearDate b)
        {
            return GenericComparer.IsLesserThan(a, b);
        }

        public static bool operator <=(YearDate a, YearDate b)
        {
            return GenericComparer.IsLesserThanOrEqual(a, b);
        }

        public static bool operator >(YearDate a, YearDate b)
        {
            return GenericComparer.IsGreaterThan(a, b);
        }

        public static bool operator >=(YearDate a, YearDate b)
        {
            return GenericComparer.IsGreaterThanOrEqual(a, b);
        }

        public override bool Equals(object obj)
        {
            if (obj is not YearDate yearDate)
            {
                return false;
            }

            return Equals(yearDate);
        }

        public override int GetHashCode()
        {
            // The year itself serves as the hash, consistent with Equals comparing only Year.
            return Year;
        }
    }
}
