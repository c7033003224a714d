/*
 * Extension methods that turn protobuf Money into decimal and back.
 */
using System.Globalization;
using eldetec.cpm.api.proto3;
using MoneyConverter = DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter.MoneyConverter;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.Extentions
{
    public static class DecimalValue
    {
        public static decimal ToDecimal(this Money money)
        {
            var nano = money.Nanos / 1000000000m;
       
            // The fraction takes the sign of Units, so Units -2 with Nanos 500000000 gives -2.5.
            return money.Units < 0 ? money.Units - nano : money.Units + nano;
        }

        public static Money FromDecimal(this decimal value)
        {
            return MoneyConverter.GetValue(value.ToString(CultureInfo.InvariantCulture).Replace('.', ','));
        }
    }
}
