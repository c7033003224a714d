/*
 * Converts comma-decimal text to a protobuf Decimal and back. Nanos is stored as billionths rather
 * than as the raw digits.
 */
using System;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class DecimalConverter : FloatTypeConverter
    {
        protected DecimalConverter(String value) : base(value)
        {
        }
        public static Decimal GetValue(String value)
        {
            var converter = new DecimalConverter(value);
            // GetPreciseNano rescales the digits: "3,25" gives Units 3, Nanos 250000000, Scale 2.
            return new Decimal
            {
                Units = converter.Units,
                Nanos = converter.GetPreciseNano(),
                Scale = converter.Scale
            };

        }

        /// <summary>
        /// Unlike Money, Scale 0 prints no decimals and a zero fraction prints ",0". Null gives "0".
        /// </summary>
        public static String GetDaltetecFieldValue(Decimal m)
        {
            
            var value = FloatTypeConverter.ConvertToFloat(m);
            if (m == null)
            {
                return "0";
            }
            if (m.Scale == 0)
            {
                return string.Format("{0}", value.Units);
            }

            // A zero Nanos prints "0" whatever the Scale. Otherwise the digits are padded to
            // Scale: Nanos 250000000 with Scale 2 gives "25".
            var nanos = value.Nanos == 0 ? "0" : GetPreciseNanoAsString(m.Nanos, m.Scale);

            // The minus sign is prefixed only when Units is 0: "-0,25" stores Nanos -250000000 and
            // prints "-0,25".
            return string.Format("{0}{1},{2}", m.Units == 0 && m.Nanos < 0 ? "-" : "", value.Units, nanos);
        }

        public static float GetMoneyAsFloat(Decimal value)
        {
            var t = GetDaltetecFieldValue(value);
            return float.Parse(t, new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." });
        }
    }
}
