/*
 * Same split shape as CurrencyAmount: a string preDecimal and an optional int afterDecimal.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class CurrentEntitlement
    {
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal;

        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
