/*
 * Static conversion helpers between strings and other values: formatting an object as text,
 * generic parsing through Convert.ChangeType, and a logged whole-number parse.
 */
using System;
using System.Globalization;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.Contracts.Helper
{
    public class GenericConverter
    {
        public static string GetDaltetecFieldValue(object value)
        {
            if (value == null)
            {
                return "";
            }

            return string.Format("{0}", value);
        }
        /// <summary>
        /// Any conversion failure, including a null input or bad format, yields default(T), so
        /// Parse&lt;int&gt;("abc") and Parse&lt;int&gt;("0") both return 0.
        /// </summary>
        public static T Parse<T>(string sourceValue) where T : IConvertible
        {
            try
            {
                return (T)Convert.ChangeType(sourceValue, typeof(T));
            }
            catch (Exception)
            {
                return default(T);
            }
        }
        /// <summary>
        /// Unlike the overload above, conversion exceptions reach the caller.
        /// </summary>
        public static T Parse<T>(string sourceValue, IFormatProvider provider) where T : IConvertible
        {
            return (T)Convert.ChangeType(sourceValue, typeof(T), provider);
        }

        /// <summary>
        /// Parses as Int64 and widens to double; format and range failures are logged and give 0,
        /// while other exceptions such as a null value propagate.
        /// </summary>
        public static double InternalConvert(string value, NumberStyles style, IFormatProvider provider)
        {
            try
            {
                return Int64.Parse(value, style, provider);
            }
            catch (FormatException)
            {
                Log4NetLogger.GetLog4NetLogger().Error("Unable to convert '" + value + "'.");
            }
            catch (OverflowException)
            {
                Log4NetLogger.GetLog4NetLogger().Error("'" + value + "' is out of range of the Int64 type.");
            }

            return 0;
        }        
    }
}
