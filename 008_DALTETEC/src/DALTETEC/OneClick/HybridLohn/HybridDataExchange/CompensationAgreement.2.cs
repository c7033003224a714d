/*
 * Json.NET model of one compensationAgreements entry: cost center, cost unit, wage type and
 * payment interval as strings, plus nested amount, hours, id and validity objects.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class CompensationAgreement
    {
        
        [JsonProperty("costCenterNumber")]
        public string CostCenterNumber;
        
        [JsonProperty("costUnitNumber")]
        public string CostUnitNumber;
        
        [JsonProperty("currencyAmount")]
        public CurrencyAmount CurrencyAmount;
        
        [JsonProperty("hoursAmount")]
        public HoursAmount HoursAmount;
        
        [JsonProperty("id")]
        public Id Id;
        
        [JsonProperty("paymentInterval")]
        public string PaymentInterval;
        
        /// <summary>
        /// Carries month and year only; a missing validFrom key leaves this field null.
        /// </summary>
        [JsonProperty("validFrom")]
        public ValidFrom ValidFrom;
        
        [JsonProperty("wageTypeNumber")]
        public string WageTypeNumber;
    }
}
