/*
 * Wraps one amount's integer part, kept as a string, for JSON.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class ChildBenefit
    {
        [JsonProperty("preDecimal")]
        public string PreDecimal = null;
    }
}
