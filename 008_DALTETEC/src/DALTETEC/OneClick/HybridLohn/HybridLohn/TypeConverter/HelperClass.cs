/*
 * String-to-enum helpers that do not throw on bad text: empty or unparsable input gives the first
 * value in GetValues order. T must be an enum type, or GetValues throws.
 */
using System;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public static class HelperClass
    {
        public static T ToEnum<T>(this string value)
        {

            if (string.IsNullOrEmpty(value))
            {
                var enumValues = System.Enum.GetValues(typeof(T));
                return (T)enumValues.GetValue(0);
            }
            else
                return ParseEnum<T>(value);
        }

        public static T ParseEnum<T>(string value)
        {
            try
            {
                // Parsing ignores case and also accepts numeric text, which yields that value even
                // if no member defines it.
                return (T)System.Enum.Parse(typeof(T), value, true);
            }
            catch (Exception)
            {
                var enumValues = System.Enum.GetValues(typeof(T));
                return (T)enumValues.GetValue(0);
            }
        }
    }
}
