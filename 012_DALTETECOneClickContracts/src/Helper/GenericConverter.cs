/*
 * Converts between strings and typed values, with a different failure rule for each method. The
 * single-argument Parse returns default(T), the provider overload lets exceptions through, and
 * InternalConvert logs the error and returns 0. GetDaltetecFieldValue maps null to an empty
 * string.
 */
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using System;
using System.Globalization;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public class GenericConverter
    {
        /// <summary>
        /// Methode zum Konvertieren eines Objektes in einen String für Lohn und Gehalt. Der Rückgabewert ist ein leerer String wenn das Objekt null ist.
        /// </summary>
        /// <param name="value">Das zu konvertierende Objekt</param>
        /// <returns>Der ermittelte String</returns>
        public static string GetDaltetecFieldValue(object value)
        {
            if (value == null)
            {
                return "";
            }
            else
            {
                // Formats through the value's ToString using the current culture, e.g. 1.5 becomes
                // "1,5" under a German culture.
                return String.Format("{0}", value);
            }
        }

        public static T Parse<T>(string sourceValue) where T : IConvertible
        {
            try
            {
                // Uses the current culture. Any failure yields default, e.g. Parse<int>("abc")
                // gives 0.
                return (T)Convert.ChangeType(sourceValue, typeof(T));
            }
            catch (Exception)
            {

                return default(T);
            }
        }

        public static T Parse<T>(string sourceValue, IFormatProvider provider) where T : IConvertible
        {
            return (T)Convert.ChangeType(sourceValue, typeof(T), provider);
        }

        public static double InternalConvert(string value, NumberStyles style, IFormatProvider provider)
        {
            try
            {
                // The long result is widened to double, e.g. "1.234" with AllowThousands and a
                // German provider gives 1234.0. A null value throws ArgumentNullException, which
                // is not caught here.
                return long.Parse(value, style, provider);
            }
            catch (FormatException)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ERROR).Error(
                    "Unable to convert '" + value + "'.");
            }
            catch (OverflowException)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.ERROR).Error(
                    "'" + value + "' is out of range of the Int64 type.");
            }
            // A failed parse returns 0.0, the same result as parsing "0".
            return default(int);
        }
    }
}
