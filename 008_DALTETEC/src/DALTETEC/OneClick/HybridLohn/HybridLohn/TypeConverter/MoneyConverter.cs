/*
 * Converts comma-decimal text to protobuf Money with Nanos in billionths. It formats Money back
 * with a comma separator and at least one fraction digit.
 */
using System;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class MoneyConverter : FloatTypeConverter
    {
        protected MoneyConverter(String value) : base(value)
        {
        }
        private static readonly decimal NanoFactor = 10000000;

        public static Money GetValue(String value)
        {
            var converter = new MoneyConverter(value);
            var money = new Money
            {
                Units = converter.Units,
                Nanos = converter.GetPreciseNano(),
                Scale = converter.Scale
            };
            return money;

        }

        public static String GetDaltetecFieldValue(Money m)
        {
            if (m == null)
            {
                return "0,00";
            }
            var value = ConvertToFloat(m);
            if (value == null)
            {
                return "0,00";
            }
            if (m.Scale == 0)
            {
                // Whole amounts get two zero decimals: Units 7 with Scale 0 gives "7,00".
                return string.Format("{0},00", value.Units);
            }
            
            // Digits are padded only to Scale, so Nanos 500000000 with Scale 1 prints "12,5".
            var nanos = value.Nanos == 0 ? "00" : GetPreciseNanoAsString(m.Nanos, m.Scale);

            return string.Format("{0}{1},{2}", m.Units == 0 && m.Nanos < 0 ? "-" : "", value.Units, nanos);
        }


        public static float GetMoneyAsFloat(Money value)
        {
            var t = GetDaltetecFieldValue(value);
          // Parses with ',' as the decimal separator to match the text built above: "12,5" gives
          // 12.5f.
          return float.Parse(t, new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "." });
        }
    }
}
