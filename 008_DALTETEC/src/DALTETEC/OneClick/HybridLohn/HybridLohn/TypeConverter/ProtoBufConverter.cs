/*
 * Holds a generic Parse that turns a string into any IConvertible type through Convert.ChangeType
 * with a caller-chosen format provider.
 */
using System;
using System.Collections.Generic;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class ProtoBufConverter
    {
        public static MasterData GetProtoBufEmployeeData(Dictionary<String, String> sourceValue)
        {
            foreach (var entry in sourceValue)
            {
            }
            return new MasterData();
        }

        public static Dictionary<String, String> GetDaltetecEmployeeData(MasterData sourceValue)
        {
            return new Dictionary<String, String>();
        }

        public static T Parse<T>(string sourceValue, IFormatProvider provider) where T : IConvertible
        {
            // Errors are not caught: bad text throws FormatException, values out of range throw
            // OverflowException, and the provider decides the separators.
            return (T)Convert.ChangeType(sourceValue, typeof(T), provider);
        }
    }
}
