/*
 * Converts text to a protobuf Minutes that holds whole units only, and converts it back.
 */
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class MinutesConverter : FloatTypeConverter
    {
        protected MinutesConverter(string value) : base(value)
        {
        }

        public static Minutes GetValue(string value)
        {
            var converter = new MinutesConverter(value);
            return new Minutes
            {
                Value = converter.Units
            };
        }

        public static string GetDaltetecFieldValue(Minutes value)
        {
            if (value == null)
            {
                // Null renders as "0", the same text a zero Value gives.
                return "0";
            }
            return string.Format("{0}", value.Value);
        }
    }
}
