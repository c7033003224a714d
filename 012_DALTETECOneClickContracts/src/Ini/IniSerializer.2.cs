/*
 * Builds an object of type T from an INI file. IniReader loads the file, and then each public
 * instance property marked with IniEntryAttribute is looked up by section and element name,
 * converted according to the attribute's DbType and set by reflection. Unmarked properties keep
 * their constructor values, and missing entries fall back to DefaultValue or leave the property
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Reflection;

namespace DALTETEC.OneClick.Contracts.Ini
{
    public class IniSerializer
    {
        public static T Deserialize<T>(string path) where T : class, new()
        {
            // A null, empty or blank path throws FormatException, not ArgumentException.
            if (string.IsNullOrWhiteSpace(path))
                throw new FormatException("path");
            var ini = IniReader.Read(path);
            var instance = CreateInstanceAndFillProperties<T>(ini);
            return instance;
        }

        public static bool TryDeserialize<T>(string path, out T instance) where T : class, new()
        {
            if (string.IsNullOrWhiteSpace(path))
                throw new FormatException("path");
            // Errors from Deserialize propagate as exceptions, so a return here is always true.
            instance = Deserialize<T>(path);
            return true;
        }

        private static T CreateInstanceAndFillProperties<T>(IniFile ini) where T : class, new()
        {
            var instance = new T();
            foreach (var propertyInfo in GetPropertyInfos<T>())
            {
                FillProperty(instance, propertyInfo, ini);
            }
            return instance;
        }

        private static void FillProperty<T>(T instance, PropertyInfo propertyInfo, IniFile ini) where T : class
        {
            var entryAttribute = propertyInfo.GetCustomAttribute<IniEntryAttribute>();
            if (entryAttribute == null)
                return;
            string stringValue;
            // The fallback runs only when the lookup fails and the out value is blank. A key that
            // is found is converted even if its value is blank. Example: for a missing Int32 key
            // with DefaultValue 5, the text becomes "5" and ConvertValue returns 5.
            if (!ini.TryGetValue(entryAttribute.SectionName, entryAttribute.ElementName, out stringValue) && String.IsNullOrWhiteSpace(stringValue))
            {
                if (entryAttribute.DefaultValue != null)
                    stringValue = entryAttribute.DefaultValue.ToString();
                else
                    return;
            }
            var value = ConvertValue(stringValue, entryAttribute.DbType);
            propertyInfo.SetValue(instance, value);
        }

        private static object ConvertValue(string stringValue, DbType dbType)
        {
            // Only String, Int16, Int32, Int64 and Boolean are handled; any other DbType throws
            // NotImplementedException, and non-numeric text makes the numeric conversions throw.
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
            // The checks run in order: "true" or "false" ignoring case, then any integer (0 gives
            // false and any other value, such as "2", gives true), then Convert.ChangeType;
            // anything else ends in FormatException.
            if (bool.TrueString.Equals(stringValue, StringComparison.CurrentCultureIgnoreCase))
                return true;
            if (bool.FalseString.Equals(stringValue, StringComparison.CurrentCultureIgnoreCase))
                return false;
            int result;
            if (Int32.TryParse(stringValue, out result))
                return Convert.ToBoolean(result);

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
            // This includes inherited public instance properties, because GetProperties returns
            // them.
            return typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.IsDefined(typeof(IniEntryAttribute)));
        }
    }
}
