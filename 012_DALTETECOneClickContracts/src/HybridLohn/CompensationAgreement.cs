/*
 * One pay agreement read from JSON: cost assignment strings, currency and hours amounts, a payment
 * interval, and a month/year ValidFrom.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class CompensationAgreement
    {
        [JsonProperty("costCenterNumber")]
        public string CostCenterNumber;

        [JsonProperty("costUnitNumber")]
        public string CostUnitNumber;

        /// <summary>
        /// Nested object; a null or absent currencyAmount leaves this null, so check it before
        /// reading.
        /// </summary>
        [JsonProperty("currencyAmount")]
        public CurrencyAmount CurrencyAmount;

        [JsonProperty("hoursAmount")]
        public HoursAmount HoursAmount;

        [JsonProperty("id")]
        public Id Id;

        [JsonProperty("paymentInterval")]
        public string PaymentInterval;

        [JsonProperty("validFrom")]
        public ValidFrom ValidFrom;

        [JsonProperty("wageTypeNumber")]
        public string WageTypeNumber;
    }
}
