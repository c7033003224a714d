/*
 * Carries only a string preDecimal from the monthly health insurance contribution object.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class MonthlyContributionToHealthInsurance
    {
        
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
