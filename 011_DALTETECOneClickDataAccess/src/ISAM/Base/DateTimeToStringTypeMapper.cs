/*
 * Converts between DateTime properties and date strings in dd.MM.yyyy form through the two
 * TypeMapper overrides. When reading, blank text or text equal to the ISAM zero date (formatted
 * with point delimiters) becomes DateTime.MinValue instead of an error. Any other text must parse
 * exactly or a FormatException is raised.
 */
using DALTETEC.OneClick.Contracts;
using System;
using System.Globalization;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public sealed class DateTimeToStringTypeMapper
        : TypeMapper<DateTime, string>
    {
        public override DateTime MapToPropertyType(string value)
        {
            if (string.IsNullOrWhiteSpace(value) || IsamDate.ZeroDate.ToString(IsamDateFmt.TTMMJJJJ, DateDel.Point).Equals(value))
            {
                return DateTime.MinValue;
            }
            else
            {
                // The match is exact under invariant culture with no whitespace allowed. For
                // example, "05.03.2021" yields 5 March 2021, while "5.3.2021" or " 05.03.2021"
                // fails and throws.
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

        public override string MapToDatabaseType(DateTime value)
        {
            if (value >= DateTime.MinValue)
            {
                return value.ToString("dd.MM.yyyy");
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
