/*
 * Turns a string into a typed value chosen by one of seven DbType values.
 */
using System;
using System.Data;
using System.Dynamic;
using System.Runtime.CompilerServices;

namespace DALTETEC.OneClick.Contracts.Helper
{
    internal static class StringToObjectConverter
    {
        public static object ToObject(string input, DbType destinationType)
        {
            // Null or empty input is returned unchanged, so an empty string stays a string even
            // when Int32 is requested.
            if (String.IsNullOrEmpty(input))
            {
                return input;
            }
            switch (destinationType)
            {
                case DbType.Int32:
                    return Int32.Parse(input);
                case DbType.Int64:
                    return Int64.Parse(input);
                case DbType.Decimal:
                    // Decimal and DateTime parse with the current culture, so a value like "1,5"
                    // reads differently per thread culture.
                    return Decimal.Parse(input);
                case DbType.String:
                    return input;
                case DbType.Date:
                    return DateTime.Parse(input);
                case DbType.Guid:
                    return Guid.Parse(input);
                case DbType.Boolean:
                    return Boolean.Parse(input.ToLower());
                default:
                    // Any other DbType, such as DateTime or Double, is rejected.
                    throw new ArgumentException(String.Format("Unknown DbType {0}", destinationType));
            }
        }
    }
}
