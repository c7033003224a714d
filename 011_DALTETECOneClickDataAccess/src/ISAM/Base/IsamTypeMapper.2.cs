/*
 * Converts single values between entity property types and the values stored in ISAM records, in
 * both directions. Enum properties are routed to an EnumTypeMapper; other types are looked up by
 * exact Type in a read-only table built in the constructor, which holds one entry, the
 * BoolToLongTypeMapper, keyed by its own PropertyType. Types with no mapper pass through unchanged
 * when reading, and when writing only a null string or null Guid? is replaced by an empty value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    public sealed class IsamTypeMapper
    {
        private readonly EnumTypeMapper _enumTypeMapper;
        /// <summary>
        /// Built once and wrapped read-only, so the mapper set is fixed for each instance; lookups
        /// match the Type exactly, so a nullable or derived form of a keyed type is not found.
        /// </summary>
        private readonly IReadOnlyDictionary<Type, TypeMapper> _nonEnumTypeMappers;

        public IsamTypeMapper()
        {
            var boolToLongTypeMapper = new BoolToLongTypeMapper();

            var nonEnumTypeMappers = new Dictionary<Type, TypeMapper>
            {
                { boolToLongTypeMapper.PropertyType, boolToLongTypeMapper }
            };
            _nonEnumTypeMappers = new ReadOnlyDictionary<Type, TypeMapper>(nonEnumTypeMappers);

            _enumTypeMapper = new EnumTypeMapper();
        }

        public object MapToPropertyType(Type propertyType, object value)
        {
            if (propertyType == null)
            {
                throw new ArgumentNullException(nameof(propertyType));
            }

            if (propertyType.IsEnum)
            {
                return MapToEnumPropertyType(propertyType, value);
            }

            return MapToNonEnumPropertyType(propertyType, value);
        }

        private object MapToEnumPropertyType(Type enumType, object value)
        {
            if (value is long)
            {
                // A long is narrowed to int, e.g. 3L becomes 3, and returned without the enum
                // mapper; Convert.ToInt32 throws OverflowException outside the Int32 range.
                return Convert.ToInt32(value);
            }

            return _enumTypeMapper.MapObjectToEnum(enumType, value);
        }

        private object MapToNonEnumPropertyType(Type propertyType, object value)
        {
            // In this direction unmapped values, null included, come back exactly as given.
            if (!(_nonEnumTypeMappers.TryGetValue(propertyType, out TypeMapper typeMapper)))
            {
                // Property type is not known for conversion
                return value;
            }

            return typeMapper.MapToPropertyType(value);
        }

        /// <summary>
        /// databaseType is only used for enums and is ignored for every other property type.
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
            return _enumTypeMapper.MapEnumToObject(propertyType, value, databaseType);
        }

        private object MapNonEnumToDatabaseType(Type propertyType, object value)
        {
            if (!(_nonEnumTypeMappers.TryGetValue(propertyType, out TypeMapper typeMapper)))
            {
                // Without a mapper only null values change, and only for string and Guid?; e.g. a
                // null string becomes string.Empty, while a null int? stays null.
                return HandleNullOnNonEnumTypesWithoutTypeMapper(propertyType, value);
            }

            return typeMapper.MapToDatabaseType(value);
        }

        private object HandleNullOnNonEnumTypesWithoutTypeMapper(Type propertyType, object value)
        {
            if (value == null)
            {
                if (propertyType == typeof(string))
                {
                    return string.Empty;
                }

                // The match is exact on Guid?, so a null on a property declared as object is not
                // replaced.
                if (propertyType == typeof(Guid?))
                {
                    return Guid.Empty;
                }
            }
                        
            return value;
        }
    }
}
