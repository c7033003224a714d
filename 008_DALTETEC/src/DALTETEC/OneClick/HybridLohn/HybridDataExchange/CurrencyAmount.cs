/*
 * Holds a money value as a string integer part plus a nullable int fractional part.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class CurrencyAmount
    {
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal = null;

        [JsonProperty("preDecimal")]
        public string PreDecimal = null;
    }
}
