/*
 * Money value as a preDecimal string and an afterDecimal int that stays null if omitted.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class CurrencyAmount
    {
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal;

        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
