/*
 * Parses comma-decimal text into three integers, Units, Nanos and Scale, which the Days,
 * Percentage, Money and Decimal converters copy into protobuf types. Nanos holds the fraction
 * digits as written and Scale holds their count. GetPreciseNano rescales them to billionths.
 * ConvertToFloat reads the triple back from any object by reflection, and GetFieldValue and
 * GetPreciseNanoAsString turn it into text.
 */
using System;
using System.Globalization;
using System.Linq;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using DALTETEC.OneClick.Contracts.Helper;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class FloatTypeConverter
    {
        /// <summary>
        /// Any parse failure resets Units, Nanos and Scale to 0 and logs both the input and the
        /// exception instead of throwing. "12,50" gives Units 12, Nanos 50, Scale 2. "1,05" gives
        /// Nanos 5 but Scale 2, so the leading zero lives only in Scale. The sign is kept in Units,
        /// and between -1 and 0 in Nanos: "-0,50" gives Units 0, Nanos -50.
        /// </summary>
        protected FloatTypeConverter(String value)
        {
            try
            {
                if (String.IsNullOrEmpty(value))
                {
                    Units = 0;
                    Nanos = 0;
                    Scale = 0;
                    return;
                }

                // Only the first comma counts: "1,2,3" gives Units 1, Nanos 2, Scale 1.
                var valueParts = value.Split(',');
                if (valueParts.Length > 1)
                {
                    Units = GenericConverter.Parse<Int32>(valueParts[0]);

                    Scale = valueParts[1].Length;
                    Nanos = GenericConverter.Parse<Int32>(valueParts[1]);
                    // An Int32 cannot hold -0, so without this step "-0,50" would read as
                    // positive.
                    if (Units == 0 && valueParts[0].Trim().StartsWith("-")) Nanos = -Nanos;
                }
                else
                {
                    Units = GenericConverter.Parse<Int32>(valueParts[0]);
                    Nanos = 0;
                    Scale = 0;
                }
            }
            catch (Exception e)
            {
                Units = 0;
                Nanos = 0;
                Scale = 0;

                Log4NetLogger.GetLog4NetLogger(LogFileTypes.EmbeddedLogger).Error(value);
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.EmbeddedLogger).Error(e);
            }
        }

        /// <summary>
        /// Scale factor for billionths, used by GetPreciseNano and GetPreciseNanoAsString.
        /// </summary>
        private static readonly decimal NanoFactor = 1000000000;

        public Int32 Nanos;
        public Int32 Scale;
        public Int32 Units;

        public static FloatTypeConverter ConvertToFloat(Object obj)
        {
            // Starts from the all-zero triple, so any property the object lacks stays 0.
            var floatTypeConverter = new FloatTypeConverter("");
            try
            {
                // Every public property is scanned, and names are compared ignoring case. A null
                // obj or a null property value throws inside the try and yields zeros.
                var properties = obj.GetType().GetProperties().ToList();
                foreach (var property in properties)
                {
                    if (property.Name.Equals("Units", StringComparison.CurrentCultureIgnoreCase))
                    {
                        var value = property.GetValue(obj);
                        floatTypeConverter.Units = GenericConverter.Parse<Int32>(value.ToString());
                    }

                    if (property.Name.Equals("Nanos", StringComparison.CurrentCultureIgnoreCase))
                    {
                        floatTypeConverter.Nanos = GenericConverter.Parse<Int32>(property.GetValue(obj).ToString());
                    }

                    if (property.Name.Equals("Scale", StringComparison.CurrentCultureIgnoreCase))
                    {
                        floatTypeConverter.Scale = GenericConverter.Parse<Int32>(property.GetValue(obj).ToString());
                    }
                }

                return floatTypeConverter;
            }
            catch (System.Exception e)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.EmbeddedLogger).Error(e);
                return new FloatTypeConverter("");
            }
        }

        public static FloatTypeConverter ConvertToFloat(String value)
        {
            try
            {
                return new FloatTypeConverter(value);
            }
            catch (System.Exception e)
            {
                Log4NetLogger.GetLog4NetLogger(LogFileTypes.EmbeddedLogger).Error(e);
                return new FloatTypeConverter("");
            }
        }

        /// <summary>
        /// Null gives "0". The sign comes from Units and is prefixed, so the fraction is added to
        /// the absolute value; with Units 0 it comes from Nanos. Output uses the current culture:
        /// Units -3, Scale 0 gives "-3".
        /// </summary>
        public static string GetFieldValue(object obj)
        {
            if (obj == null)
                return "0";

            var converter = ConvertToFloat(obj);

            // Scale divides the raw Nanos: Nanos 5 with Scale 2 gives 0.05. With Scale 0, Nanos is
            // ignored.
            var fraction = converter.Scale == 0 ? 0f : (float)(converter.Nanos / Math.Pow(10, converter.Scale));

            var units = converter.Units;
            // Units -3, Nanos 25, Scale 2 gives absolute value 3.25, which prints as "-3.25" or
            // "-3,25" depending on the culture.
            var absoluteValue = Math.Abs(converter.Units) + fraction;
            
            return units < 0 
                ? "-" + absoluteValue.ToString(CultureInfo.CurrentCulture) 
                : absoluteValue.ToString(CultureInfo.CurrentCulture);
        }

        public static float GetAsFloat(object value)
        {
            var t = GetFieldValue(value);
            // Parses with the current culture, matching the culture GetFieldValue wrote with.
            return float.Parse(t);
        }

        protected int GetPreciseNano()
        {
            if (Scale == 0)
                return 0;

            // Nanos 5 with Scale 2 is 0.05, which becomes 50000000 billionths. A negative Nanos
            // stays negative.
            var result = (decimal)Nanos / (decimal)Math.Pow(10, Scale);

            return decimal.ToInt32((result * NanoFactor));
        }

        public static string GetPreciseNanoAsString(int nanos, int scale)
        {
            // Nanos 50000000 reads as 0.05, and the digits after the point are padded to scale,
            // giving "05". Any minus sign is lost here, and a value with no point gives "0".
            var fractionText =((decimal)nanos / NanoFactor).ToString(CultureInfo.InvariantCulture);
            var split = fractionText.Contains('.') ? fractionText.Split('.')[1] : "0";
            return split.PadRight(scale, '0');
        }
    }
}
