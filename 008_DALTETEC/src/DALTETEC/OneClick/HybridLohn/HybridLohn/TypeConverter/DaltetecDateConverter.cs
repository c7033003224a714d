/*
 * Turns a legacy date value into a protobuf Date. Null, empty text and "00.00.0000" all count as
 * no date and give null.
 */
using DALTETEC.OneClick.Contracts.Helper;
using eldetec.cpm.api.proto3;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class DaltetecDateConverter : ValueConverter
    {
        public override object Convert(object value)
        {
            if (value == null)
            {
                return null;
            }

            var val = value.ToString();
            if (string.IsNullOrEmpty(val))
            {
                return null;
            }

            if (val == "00.00.0000")
            {
                return null;
            }

            // Any other text goes through GenericConverter, and only day, month and year are
            // copied into the Date.
            var date = GenericConverter.Parse<System.DateTime>(val);
            return new Date
            {
                Day = date.Day,
                Month = date.Month,
                Year = date.Year
            };
        }
    }
}
