/*
 * Only a nullable afterDecimal int, which is null when absent.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class TaxFactor
    {
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal;
    }
}
