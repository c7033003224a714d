using System;
using System.Globalization;
using DALTETEC.OneClick.HybridLohn.HybridLohn;
using DALTETEC.OneClick.HybridLohn.HybridLohn.Extentions;
using DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter;
using Xunit;

namespace Daltetec.Lohn.Tests.HybridLohn
{
    public class BasisConverterTests : IDisposable
    {
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        // The legacy values are German-formatted, as on the payroll machines.
        public BasisConverterTests() => CultureInfo.CurrentCulture = new CultureInfo("de-DE");

        public void Dispose() => CultureInfo.CurrentCulture = culture;

        [Theory]
        [InlineData("Money", "12,50", "12,50")]
        [InlineData("Decimal", "12,34", "12,34")]
        [InlineData("Percentage", "7,25", "7,25")]
        [InlineData("Days", "-1,5", "-1,5")]
        [InlineData("Days", "-0,5", "-0,5")]
        [InlineData("Minutes", "90,5", "90")]
        [InlineData("UUID", "{0F8FAD5B-D9CB-469F-A165-70867728950E}", "0f8fad5b-d9cb-469f-a165-70867728950e")]
        [InlineData("NationalityIdentifier", "4:2", "004:2")]
        [InlineData("YearMonth", "01.03.2021", "03/2021")]
        [InlineData("Date", "05.03.2021", "05/03/2021")]
        [InlineData("NullableDate", "05.03.2021", "05/03/2021")]
        public void ConvertsLegacyTextToProtobufAndBack(string type, string legacy, string expected)
        {
            var value = BasisConverter.GetValue(legacy, type);
            Assert.Equal(expected, BasisConverter.GetDaltetecValue(value, type));
        }

        [Fact]
        public void ConvertsMoneyAndEnums()
        {
            var money = (Money)BasisConverter.GetValue("1,05", "Money");
            Assert.Equal(new Money { Units = 1, Nanos = 50000000, Scale = 2 }, money);
            Assert.Equal(1.05m, money.ToDecimal());
            Assert.Equal(money, 1.05m.FromDecimal());
            Assert.Equal(-0.5m, (-0.5m).FromDecimal().ToDecimal());
            Assert.Equal("TcClass3", BasisConverter.GetDaltetecValue(TaxClass.TcClass3, "TaxClass"));
            Assert.Equal(TaxClass.TcClass3, "tcclass3".ToEnum<TaxClass>());
        }
    }
}
