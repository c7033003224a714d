/*
 * Holds working time per weekday plus a weekly figure, each as a small object wrapping one int
 * value. The Saturday and Sunday objects declare no value member, so nothing is read into them.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class WorkingTime
    {
        [JsonProperty("friday")]
        public Friday Friday = null;

        [JsonProperty("monday")]
        public Monday Monday = null;

        [JsonProperty("saturday")]
        public Saturday Saturday = null;

        [JsonProperty("sunday")]
        public Sunday Sunday = null;

        [JsonProperty("thursday")]
        public Thursday Thursday = null;

        [JsonProperty("tuesday")]
        public Tuesday Tuesday = null;

        [JsonProperty("wednesday")]
        public Wednesday Wednesday = null;

        /// <summary>
        /// Each object stays null when its key is absent, and a present one defaults Value to 0.
        /// </summary>
        [JsonProperty("weekly")]
        public Weekly Weekly = null;
    }
}
