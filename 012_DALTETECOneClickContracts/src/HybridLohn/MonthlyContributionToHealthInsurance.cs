/*
 * Wraps one preDecimal string, which stays null when the key is missing.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class MonthlyContributionToHealthInsurance
    {
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
