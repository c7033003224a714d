/*
 * Wraps one int value inside WorkingTime; it defaults to 0.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class Monday
    {
        [JsonProperty("value")]
        public int Value;
    }
}
