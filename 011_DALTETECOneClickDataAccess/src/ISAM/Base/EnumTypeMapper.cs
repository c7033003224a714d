using System;
using System.Data;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// Wandelt Enums in System.Data.DbType um und umgekehrt.
    /// </summary>
    public sealed class EnumTypeMapper
    {
        /// <summary>
        /// Wandelt ein Objekt in ein Enum um.
        /// Bei value==null wird das Enum mit Wert 0 zurückgegeben.
        /// Bei value==DBNull.Value oder ungültigem Typ wird eine Exception geworfen.
        /// Unterstützte Typen: System.String, System.Int64.
        /// </summary>
        public Enum MapObjectToEnum(Type enumType, object value)
        {
            if (enumType == null)
                throw new ArgumentNullException(nameof(enumType));

            if (!enumType.IsEnum)
                throw new ArgumentException("Typ '" + enumType.Name + "' ist kein Enum.");

            // A null value maps to the enum member with value 0.
            if (value == null)
                return EnumHelper.GetValue(enumType, 0L);

            if (value is long)
                return MapLongToEnum(enumType, (long)value);

            string str = value as string;
            if (str != null)
                return MapStringToEnum(enumType, str);

            // Any type other than long or string, including int and DBNull, is rejected.
            throw new FormatException(nameof(value));
        }

        /// <summary>
        /// Wandelt einen Integer in ein Enum um.
        /// </summary>
        private Enum MapLongToEnum(Type enumType, long index) => EnumHelper.GetValue(enumType, index);

        /// <summary>
        /// Wandelt einen String in ein Enum um.
        /// Der String muss entweder der Wert des Enums im XML-Attribut oder ein Enum-Element sein.
        /// </summary>
        private Enum MapStringToEnum(Type enumType, string key) => EnumHelper.GetValueWithOptionalXmlEnumAttribute(enumType, key);

        public object MapEnumToObject(Type enumType, object value, Type databaseType)
        {
            if (enumType == null)
                throw new ArgumentNullException(nameof(enumType));

            if (!enumType.IsEnum)
                throw new ArgumentException("Typ '" + enumType.Name + "' ist kein Enum.");

            // A value that is not an Enum becomes null here and is passed on unchanged.
            Enum enumValue = value as Enum;

            if (databaseType == typeof(long))
                return MapEnumToLong(enumType, enumValue);

            if (databaseType == typeof(string))
                return MapEnumToString(enumValue);

            // databaseType must be non-null, because its Name is read when building this message.
            throw new ArgumentException("Typ '" + databaseType.Name + "' wird für Parameter 'databaseType' nicht unterstützt.");
        }

        private long MapEnumToLong(Type enumType, Enum value)
        {
            Type underlyingType = Enum.GetUnderlyingType(enumType);
            // Goes through the underlying type first, so enums based on byte, int and similar
            // types all widen to long.
            return Convert.ToInt64(Convert.ChangeType(value, underlyingType));
        }

        private string MapEnumToString(Enum value) => EnumHelper.ToStringWithOptionalXmlEnumAttribute(value);
    }
}
