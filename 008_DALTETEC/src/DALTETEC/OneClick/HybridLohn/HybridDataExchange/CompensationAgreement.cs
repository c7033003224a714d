/*
 * Describes one pay agreement in JSON with a wage type number, a payment interval, a cost center
 * and unit, a month-and-year validity start, and money and hours amounts.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class CompensationAgreement
    {
        [JsonProperty("costCenterNumber")]
        public string CostCenterNumber = null;

        [JsonProperty("costUnitNumber")]
        public string CostUnitNumber = null;

        [JsonProperty("currencyAmount")]
        public CurrencyAmount CurrencyAmount = null;

        /// <summary>
        /// Unlike CurrencyAmount, HoursAmount has only an integer-part string, so it has no field
        /// for fractional hours.
        /// </summary>
        [JsonProperty("hoursAmount")]
        public HoursAmount HoursAmount = null;

        [JsonProperty("id")]
        public Id Id = null;

        [JsonProperty("paymentInterval")]
        public string PaymentInterval = null;

        [JsonProperty("validFrom")]
        public ValidFrom ValidFrom = null;

        [JsonProperty("wageTypeNumber")]
        public string WageTypeNumber = null;
    }
}
