/*
 * Wraps an identifier string under a JSON property named value.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class Id
    {
        [JsonProperty("value")]
        public string Value = null;
    }
}
