/*
 * Converts comma-decimal text to protobuf Percentage and back, keeping the raw fraction digits.
 */
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class PercentageConverter : FloatTypeConverter
    {
        protected PercentageConverter(string value) : base(value)
        {
        }

        public static Percentage GetValue(string value)
        {
            var converter = new PercentageConverter(value);
            // Nanos holds the written digits and Scale their count: "7,25" gives Units 7, Nanos
            // 25, Scale 2.
            return new Percentage
            {
                Units = converter.Units,
                Nanos = converter.Nanos,
                Scale = converter.Scale
            };
        }

        public static string GetDaltetecFieldValue(Percentage value)
        {
            return GetFieldValue(value);
        }
    }
}
