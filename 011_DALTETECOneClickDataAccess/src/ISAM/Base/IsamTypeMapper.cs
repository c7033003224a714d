/*
 * Converts single values between a property's .NET type and the form stored in the table, in both
 * directions. Enum types are always handled apart, through EnumTypeMapper. Other types are looked
 * up by property type in a fixed table that holds the bool-to-long mapper. A type with no entry
 * passes through unchanged. When writing, a null string or null Guid? becomes an empty value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Daltetec.Lohn.Crosscutting.Logging;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public sealed class IsamTypeMapper
    {
        private readonly EnumTypeMapper _enumTypeMapper;
        /// <summary>
        /// Holds one entry, keyed by the PropertyType that BoolToLongTypeMapper reports; the
        /// read-only wrapper means no mapper can be added after construction.
        /// </summary>
        private readonly IReadOnlyDictionary<Type, TypeMapper> _nonEnumTypeMappers;

        public IsamTypeMapper()
        {
            var boolToLongMapper = new BoolToLongTypeMapper();
            var mappers = new Dictionary<Type, TypeMapper>
            {
                { boolToLongMapper.PropertyType, boolToLongMapper },
            };
            _nonEnumTypeMappers = new ReadOnlyDictionary<Type, TypeMapper>(mappers);
            _enumTypeMapper = new EnumTypeMapper();
        }

        public object MapToPropertyType(Type propertyType, object value)
        {
            if (propertyType == null)
            {
                throw new ArgumentNullException(nameof(propertyType));
            }

            // The enum check comes first, so enum types never reach the table lookup.
            if (propertyType.IsEnum)
            {
                return MapToEnumPropertyType(propertyType, value);
            }

            return MapToNonEnumPropertyType(propertyType, value);
        }

        private object MapToEnumPropertyType(Type enumType, object value)
        {
            // Int translation does not need a mapping.
            if (value is long)
            {
                // A long comes back as a plain int, not as a value of enumType, for example 3L
                // gives 3. Convert.ToInt32 throws OverflowException for a long outside the int
                // range.
                var intValue = Convert.ToInt32(value);
                return intValue;
            }

            // Every non-long value, including null, is left to EnumTypeMapper.
            return _enumTypeMapper.MapObjectToEnum(enumType, value);
        }

        private object MapToNonEnumPropertyType(Type propertyType, object value)
        {
            if (!_nonEnumTypeMappers.TryGetValue(propertyType, out var typeMapper))
            {
                // With no registered mapper the stored value is returned as it is, so a stored
                // empty string stays empty and is not turned back into null.
                return value;
            }

            var mappedValue = typeMapper.MapToPropertyType(value);
            return mappedValue;
        }

        /// <summary>
        /// databaseType only reaches the enum path; for other types it is ignored.
        /// </summary>
        public object MapToDatabaseType(Type propertyType, object value, Type databaseType = null)
        {
            if (propertyType == null)
            {
                throw new ArgumentNullException(nameof(propertyType));
            }

            if (propertyType.IsEnum)
            {
                return MapEnumToDatabaseType(propertyType, value, databaseType);
            }

            return MapNonEnumToDatabaseType(propertyType, value);
        }

        private object MapEnumToDatabaseType(Type propertyType, object value, Type databaseType)
        {
            var mappedValue = _enumTypeMapper.MapEnumToObject(propertyType, value, databaseType);
            return mappedValue;
        }

        private object MapNonEnumToDatabaseType(Type propertyType, object value)
        {
            if (!_nonEnumTypeMappers.TryGetValue(propertyType, out var typeMapper))
            {
                return HandleNullOnNonEnumTypesWithoutTypeMapper(propertyType, value);
            }

            var mappedValue = typeMapper.MapToDatabaseType(value);
            return mappedValue;
        }

        private object HandleNullOnNonEnumTypesWithoutTypeMapper(Type propertyType, object value)
        {
            // Only null values are rewritten: a string becomes an empty string and a Guid? becomes
            // Guid.Empty. A null for any other type stays null.
            if (value == null)
            {
                if (propertyType == typeof(string))
                {
                    return string.Empty;
                }
                if (propertyType == typeof(Guid?))
                {
                    return Guid.Empty;
                }
            }

            return value;
        }
    }
}
