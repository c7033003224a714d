/*
 * Holds one contribution code for each insurance branch (health, long-term care, pension and
 * unemployment), each as a string exchanged in JSON.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class ContributionGroupKey
    {
        [JsonProperty("healthInsurance")]
        public string HealthInsurance = null;

        [JsonProperty("longTermCareInsurance")]
        public string LongTermCareInsurance = null;

        [JsonProperty("pensionInsurance")]
        public string PensionInsurance = null;

        [JsonProperty("unemploymentInsurance")]
        public string UnemploymentInsurance = null;
    }
}
