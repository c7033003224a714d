/*
 * Converts between nullable DateTime properties and dd.MM.yyyy date strings. Blank text and the
 * formatted ISAM zero date read as null, and null writes as an empty string, so a missing date
 * round-trips as null.
 */
using DALTETEC.OneClick.Contracts;
using System;
using System.Globalization;


namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public sealed class NullableDateTimeToStringTypeMapper
        : TypeMapper<DateTime?, string>
    {
        public override DateTime? MapToPropertyType(string value)
        {
            // The zero-date check is a plain ordinal string comparison against the TTMMJJJJ,
            // point-delimited rendering, so the same date written with another delimiter is not
            // treated as empty.
            if (string.IsNullOrWhiteSpace(value) || IsamDate.ZeroDate.ToString(IsamDateFmt.TTMMJJJJ, DateDel.Point).Equals(value))
            {
                return null;
            }
            else
            {
                // Only exact two-digit day and month with a four-digit year parse.
                if (DateTime.TryParseExact(value, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
                {
                    return result;
                }
                else
                {
                    throw new FormatException($"Wert '{value}' kann nicht in DateTime? umgewandelt werden.");
                }
            }
        }

        public override string MapToDatabaseType(DateTime? value)
        {
            if (value.HasValue)
            {
                return value.Value.ToString("dd.MM.yyyy");
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
