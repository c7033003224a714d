/*
 * Four string codes, one per insurance branch, read from the contributionGroupKey object; Json.NET
 * leaves any absent branch null.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class ContributionGroupKey
    {
        
        [JsonProperty("healthInsurance")]
        public string HealthInsurance;
        
        [JsonProperty("longTermCareInsurance")]
        public string LongTermCareInsurance;
        
        [JsonProperty("pensionInsurance")]
        public string PensionInsurance;
        
        [JsonProperty("unemploymentInsurance")]
        public string UnemploymentInsurance;
    }
}
