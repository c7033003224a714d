/*
 * Holds a tax factor given only as a nullable int fractional part.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class TaxFactor
    {
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal = null;
    }
}
