/*
 * Day, month and year ints; Newtonsoft leaves any missing one at 0.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class LeavingDate
    {
        [JsonProperty("day")]
        public int Day;

        [JsonProperty("month")]
        public int Month;

        [JsonProperty("year")]
        public int Year;
    }
}
