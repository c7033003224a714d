/*
 * Wraps a single string under value in the JSON.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class NetworkMemberId
    {
        [JsonProperty("value")]
        public string Value;
    }
}
