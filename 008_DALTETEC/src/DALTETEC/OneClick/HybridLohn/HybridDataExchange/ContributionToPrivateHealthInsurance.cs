/*
 * Splits an amount into a string integer part and a nullable int fractional part.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class ContributionToPrivateHealthInsurance
    {
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal = null;

        [JsonProperty("preDecimal")]
        public string PreDecimal = null;
    }
}
