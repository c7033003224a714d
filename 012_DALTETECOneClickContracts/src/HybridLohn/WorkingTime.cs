/*
 * Working time per weekday plus a weekly entry. Each day is its own class wrapping an int value,
 * except Saturday and Sunday, which are empty.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class WorkingTime
    {
        [JsonProperty("friday")]
        public Friday Friday;

        [JsonProperty("monday")]
        public Monday Monday;

        [JsonProperty("saturday")]
        public Saturday Saturday;

        [JsonProperty("sunday")]
        public Sunday Sunday;

        [JsonProperty("thursday")]
        public Thursday Thursday;

        [JsonProperty("tuesday")]
        public Tuesday Tuesday;

        [JsonProperty("wednesday")]
        public Wednesday Wednesday;

        [JsonProperty("weekly")]
        public Weekly Weekly;
    }
}
