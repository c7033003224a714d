/*
 * Extension methods that lower- or upper-case the first character of a string, or of each
 * separator-delimited segment by calling the single-string overloads and rejoining.
 */
using System;
using System.Linq;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public static class StringExtension
    {
        /// <summary>
        /// Transforms a pascal case string into camel case
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToCamelCase(this string str)
        {
            // Null stays null, and a one-character string has its case changed whole, so "A" gives
            // "a".
            if (string.IsNullOrEmpty(str) || str.Length <= 1)
            {
                return str?.ToLowerInvariant();
            }

            // Only the first character changes: "FooBar" gives "fooBar".
            return char.ToLowerInvariant(str[0]) + str.Substring(1);
        }

        /// <summary>
        /// transforms a pascal case string into camel case using a char specified
        /// </summary>
        /// <param name="str"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string ToCamelCase(this string str, char separator)
        {
            // Here a one-character input returns an empty string rather than its lower-cased form.
            if (string.IsNullOrEmpty(str) || str.Length <= 1)
            {
                return string.Empty;
            }

            var camelCased = from x in str.Split(separator).ToList()
                             select ToCamelCase(x);

            // Splitting "_Foo_Bar" yields "", "Foo" and "Bar"; rejoining gives "_foo_bar", and
            // TrimStart leaves "foo_bar".
            return string.Join(separator.ToString(), camelCased).TrimStart(separator);
        }

        public static string ToNoCamelCase(this string str)
        {
            if (string.IsNullOrEmpty(str) || str.Length <= 1)
            {
                return str?.ToUpperInvariant();
            }

            // Mirrors ToCamelCase with upper-casing: "fooBar" gives "FooBar".
            return char.ToUpperInvariant(str[0]) + str.Substring(1);
        }

        public static string ToNoCamelCase(this string str, char separator)
        {
            // As with the separator ToCamelCase, a one-character input yields an empty string.
            if (string.IsNullOrEmpty(str) || str.Length <= 1)
            {
                return string.Empty;
            }

            var camelCased = from x in str.Split(separator).ToList()
                             select ToNoCamelCase(x);

            return string.Join(separator.ToString(), camelCased).TrimStart(separator);
        }
    }
}
