/*
 * Four insurance contribution group codes, each read from JSON as a string rather than a number; a
 * missing key stays null.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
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
