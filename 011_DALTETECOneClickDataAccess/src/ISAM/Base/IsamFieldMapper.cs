/*
 * Converts between entity objects of type T and the column-name-to-value dictionaries used by the
 * data contexts, using reflection over public instance properties marked with ColumnAttribute. The
 * property list is gathered once per mapper and shared by both directions. Scalar properties map
 * to one column each. Array properties expand into numbered columns "{Name}_1" to "{Name}_n", with
 * n taken from the entity's array length. Value conversion in both directions goes through
 * IsamTypeMapper, and the column's TypeName can select a custom database type when writing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using DALTETEC.OneClick.Contracts;

namespace DALTETEC.OneClick.DataAccess.ISAM.Base
{
    /// <summary>
    /// A mapper for the ISAM database to map values and C# objects.
    /// </summary>
    /// <typeparam name="T">Entity class to map database columns to.</typeparam>
    public sealed class IsamFieldMapper<T> where T : class, new()
    {
        /// <summary>
        /// Computed once in the constructor and sorted by column name, so each map call avoids
        /// repeated reflection and fills or reads properties in the same order.
        /// </summary>
        private readonly IReadOnlyCollection<PropertyInfo> _propertiesWithColumnAttribute;
        private readonly IsamTypeMapper _isamTypeMapper = new IsamTypeMapper();

        public IsamFieldMapper()
        {
            _propertiesWithColumnAttribute = new ReadOnlyCollection<PropertyInfo>(GetPropertiesWithColumnAttribute());
        }

        /// <summary>
        /// Map a database-dictionary to an entity-object
        /// </summary>
        /// <param name="values">database-dictionary</param>
        /// <returns>matching entity</returns>
        public T MapDictionaryToObject(IDictionary<string, object> values)
        {
            // A null dictionary, such as a failed read, yields null rather than an empty entity.
            if (values == null)
            {
                return default(T);
            }

            // Relies on the new() constraint; any arrays the entity's constructor creates decide
            // how many numbered columns are read below.
            T data = new T();

            foreach (var info in _propertiesWithColumnAttribute)
            {
                string columnName = info.GetCustomAttribute<ColumnAttribute>().Name;
                object value = null;
                Type propertyType = info.PropertyType;
                if (propertyType.IsArray)
                {
                    //-------------------------------- Array --------------------------------------
                    Type arrayType = propertyType.GetElementType();
                    // The array is taken from the freshly constructed entity and filled in place,
                    // so T must create it with its final length; a null array here makes the cast
                    // and Length fail.
                    Array entityArray = (Array)info.GetValue(data);
                    // Column suffixes are 1-based while array indexes are 0-based: a three-element
                    // array for column "X" reads "X_1", "X_2" and "X_3" into indexes 0, 1 and 2.
                    for (int i = 1; i <= entityArray.Length; i++)
                    {
                        if (!values.TryGetValue(string.Format("{0}_{1}", columnName, i), out value))
                        {
                            // Every element column must be present; a missing one aborts the whole
                            // mapping instead of leaving a default.
                            throw new InvalidOperationException(string.Format("Spalte '{0}_{1}' existiert nicht.", columnName, i));
                        }
                        object propValue = _isamTypeMapper.MapToPropertyType(arrayType, value);
                        entityArray.SetValue(propValue, i - 1);
                    }

                    // Only ArgumentException from reflection is turned into the descriptive error;
                    // other exceptions pass through unchanged.
                    try
                    {
                        info.SetValue(data, entityArray);
                    }
                    catch (ArgumentException ex)
                    {
                        DictToObjectExceptionThrowing(ex, data, value, info);
                    }
                    continue;
                }

                // Every mapped scalar column must be in the dictionary; extra keys that no
                // property claims are ignored.
                if (!values.TryGetValue(columnName, out value))
                {
                    throw new InvalidOperationException("Spalte '" + columnName + "' existiert nicht.");
                }

                object mappedValue = _isamTypeMapper.MapToPropertyType(propertyType, value);
                try
                {
                    info.SetValue(data, mappedValue);
                }
                catch (ArgumentException ex)
                {
                    DictToObjectExceptionThrowing(ex, data, value, info);
                }
            }

            return data;
        }

        /// <summary>
        /// Always throws, wrapping the original exception with the property name, its declared
        /// type, the entity class and the runtime type of the database value, or "NULL" for a null
        /// value.
        /// </summary>
        private void DictToObjectExceptionThrowing(Exception ex, T data, object value, PropertyInfo propertyInfo)
        {
            string typeOfObj = typeof(T).Name;
            string propName = propertyInfo.Name;
            string colTypeFromDb = value?.GetType().Name ?? "NULL";
            string colType = propertyInfo.PropertyType.Name;
            throw new ArgumentException("Property '" + propName + "' vom Typ '" + colType + "' in Klasse '" + typeOfObj +
                                        "' kann kein Wert vom Typ '" + colTypeFromDb + "' zugewiesen werden.", ex);

        }

        /// <summary>
        /// Map an entity-object to a database-dictionary
        /// </summary>
        /// <param name="obj">entity-object to map</param>
        /// <returns>database-dictionary</returns>
        public IDictionary<string, object> MapObjectToDictionary(T obj)
        {
            // Unlike the reverse direction, a null entity is rejected instead of mapped to null.
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            Dictionary<string, object> data = new Dictionary<string, object>();
            foreach (var info in _propertiesWithColumnAttribute)
            {
                ColumnAttribute attr = info.GetCustomAttribute<ColumnAttribute>();
                string columnName = attr.Name;
                object value = info.GetValue(obj);
                Type propertyType = info.PropertyType;
                if (propertyType.IsArray)
                {
                    //-------------------------------- Array --------------------------------------
                    Type arrayType = propertyType.GetElementType();
                    Array entityArray = (Array)info.GetValue(obj);
                    // Writes one key per element with the same 1-based suffix scheme used when
                    // reading, so a round trip keeps "X_1" to "X_n" aligned with the array.
                    for (int i = 1; i <= entityArray.Length; i++)
                    {
                        // The custom column type comes from the attribute's TypeName and may be
                        // null when none is recognised; it is passed on so the type mapper can
                        // choose the stored representation.
                        Type customType = IsamColumnTypes.GetColumnTypeOrNull(attr.TypeName);
                        object entityValue = entityArray.GetValue(i - 1);
                        object mappedValue = _isamTypeMapper.MapToDatabaseType(arrayType, entityValue, customType);
                        data.Add(string.Format("{0}_{1}", columnName, i), mappedValue);
                    }
                    continue;
                }
                else
                {
                    Type customType = IsamColumnTypes.GetColumnTypeOrNull(attr.TypeName);
                    object mappedValue = _isamTypeMapper.MapToDatabaseType(propertyType, value, customType);
                    // Dictionary.Add throws if two properties resolve to the same column name, or
                    // if a scalar column has the same name as a generated array element key.
                    data.Add(columnName, mappedValue);
                }
            }

            return data;
        }

        /// <summary>
        /// Only public instance properties carrying ColumnAttribute take part; properties without
        /// it are never read or written.
        /// </summary>
        private IList<PropertyInfo> GetPropertiesWithColumnAttribute()
        {
            return typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(s => s.IsDefined(typeof(ColumnAttribute)))
                // Vermeidung etwaiger Def.-unabhängigkeit
                .OrderBy(s => s.GetCustomAttribute<ColumnAttribute>().Name)
                .ToList();
        }
    }
}
