/*
 * Holds one JSON string under preDecimal; a missing key leaves it null.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class ChildBenefit
    {
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
