/*
 * Maps an INI file onto the public properties of a class marked with IniEntryAttribute.
 * Deserialize reads the file through IniReader and creates the target with its parameterless
 * constructor. It then fills each marked property by looking up its section and element name and
 * converting the text by the attribute's DbType. Properties without a matching entry keep the
 * value the constructor gave them, unless the attribute supplies a default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;
namespace DALTETEC.OneClick.Contracts.Ini
{
    /// <summary>
    /// Stellt einen Serializer für Ini-Dateien dar.
    /// </summary>
    public class IniSerializer
    {
        /// <summary>
        /// Deserialisiert eine Ini-Datei.
        /// </summary>
        /// <typeparam name="T">Arbeitstyp.</typeparam>
        /// <param name="path">Pfad der Ini-Datei.</param>
        /// <returns>Instanz des deserialisierten Arbeitstypen.</returns>
        public static T Deserialize<T>(string path) where T : class, new()
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new FormatException("path");
            }

            var ini = IniReader.Read(path);
            var iniSerializableObject = CreateInstanceAndFillProperties<T>(ini);
            return iniSerializableObject;
        }

        /// <summary>
        /// Deserialisiert eine Ini-Datei.
        /// </summary>
        /// <typeparam name="T">Arbeitstyp.</typeparam>
        /// <param name="path">Pfad der Ini-Datei.</param>
        /// <param name="instance">Instanz eines deserialisierten Arbeitstypen.</param>
        public static bool TryDeserialize<T>(string path, out T instance) where T : class, new()
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new FormatException("path");
            }

            // Returns true whenever Deserialize completes; a missing file, bad value or
            // unsupported type surfaces as an exception rather than false.
            instance = Deserialize<T>(path);
            return true;
        }

        private static T CreateInstanceAndFillProperties<T>(IniFile ini) where T : class, new()
        {
            T instance = new T();
            var properties = GetPropertyInfos<T>();
            foreach (var propertyInfo in properties)
            {
                FillProperty(instance, propertyInfo, ini);
            }

            return instance;
        }

        private static void FillProperty<T>(T instance, PropertyInfo propertyInfo, IniFile ini) where T : class
        {
            var attribute = propertyInfo.GetCustomAttribute<IniEntryAttribute>();
            if (attribute == null)
            {
                return;
            }

            // When the lookup fails, value is null, so the inner check always holds here; an entry
            // that exists but is empty skips the default and is converted as an empty string.
            if (!ini.TryGetValue(attribute.SectionName, attribute.ElementName, out string value))
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    if (attribute.DefaultValue != null)
                    {
                        // The default passes through ToString, so a default of 5 with DbType.Int32
                        // becomes "5" and then 5.
                        value = attribute.DefaultValue.ToString();
                    }
                    else
                    {
                        return;
                    }
                }
            }

            object valueObj = ConvertValue(value, attribute.DbType);

            // A property without a setter makes SetValue throw ArgumentException.
            propertyInfo.SetValue(instance, valueObj);
        }

        /// <summary>
        /// Conversion uses the current culture; out-of-range numbers such as "70000" for Int16
        /// throw OverflowException, and any DbType not listed, such as Date, throws
        /// NotImplementedException.
        /// </summary>
        private static object ConvertValue(string stringValue, DbType dbType)
        {
            switch (dbType)
            {
                case DbType.String:
                    return stringValue;

                case DbType.Int16:
                    return Convert.ToInt16(stringValue);

                case DbType.Int32:
                    return Convert.ToInt32(stringValue);

                case DbType.Int64:
                    return Convert.ToInt64(stringValue);

                case DbType.Boolean:
                    return ConvertToBool(stringValue);

                default:
                    throw new NotImplementedException(dbType.ToString());
            }
        }

        private static object ConvertToBool(string stringValue)
        {
            if (bool.TrueString.Equals(stringValue, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }
            else if (bool.FalseString.Equals(stringValue, StringComparison.CurrentCultureIgnoreCase))
            {
                return false;
            }
            else if (int.TryParse(stringValue, out int i))
            {
                return Convert.ToBoolean(i);
            }
            try
            {
                return Convert.ChangeType(stringValue, TypeCode.Boolean);
            }
            catch (Exception)
            {
                throw new FormatException("stringValue");
            }
        }

        private static IEnumerable<PropertyInfo> GetPropertyInfos<T>() where T : class
        {
            return typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.IsDefined(typeof(IniEntryAttribute)));
        }
    }
}
