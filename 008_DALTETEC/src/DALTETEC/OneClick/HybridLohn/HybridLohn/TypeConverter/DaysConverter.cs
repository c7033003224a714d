/*
 * Converts comma-decimal text to protobuf Days and back, reusing FloatTypeConverter's parsing and
 * formatting.
 */
using System;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class DaysConverter : FloatTypeConverter
    {
        protected DaysConverter(String value) : base(value)
        {
        }

        public static Days GetValue(String value)
        {
            var converter = new DaysConverter(value);
            // Nanos is copied raw, not scaled: "1,5" gives Units 1, Nanos 5, Scale 1.
            return new Days
            {
                Units = converter.Units,
                Nanos = converter.Nanos,
                Scale = converter.Scale
            };
        }

        public static String GetDaltetecFieldValue(Days value)
        {
            return GetFieldValue(value);
        }
    }
}
