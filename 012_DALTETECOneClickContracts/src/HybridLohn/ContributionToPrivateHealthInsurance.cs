/*
 * Amount split across JSON keys: preDecimal as a string, afterDecimal as a nullable int that is
 * null when absent.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class ContributionToPrivateHealthInsurance
    {
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal;

        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
