using System;
using System.Data;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;

namespace DALTETEC.OneClick.Contracts.Helper
{
    /// <summary>
    /// Liefert ein Objekt von dem in DbType gewünschten Typ.
    /// Leere und null Strings werden nicht konvertiert.
    /// </summary>
    internal static class StringToObjectConverter
    {
        /// <summary>
        /// Null or "" is returned as the string itself whatever destinationType is, so callers can
        /// get a string back for Int32. Decimal and Date parse with the current culture. Bad input
        /// throws FormatException. DbType values not listed, such as DateTime or Double, throw
        /// ArgumentException.
        /// </summary>
        public static object ToObject(string input, DbType destinationType)
        {
            //Wenn das Feld leer ist, wird es unverändert zurückgegeben.
            if (string.IsNullOrEmpty(input))
            {
                    return input;
            }
            switch (destinationType)
            {
                case DbType.Int32:
                    return int.Parse(input);
                case DbType.Int64:
                    return long.Parse(input);
                case DbType.Decimal:
                    return decimal.Parse(input);
                case DbType.String:
                    return input;
                case DbType.Date:
                    return DateTime.Parse(input);
                case DbType.Guid:
                    return Guid.Parse(input);
                case DbType.Boolean:
                    return bool.Parse(input.ToLower());
                default:
                    throw new ArgumentException($"Unknown DbType {destinationType}");
            }
        }
    }
}
