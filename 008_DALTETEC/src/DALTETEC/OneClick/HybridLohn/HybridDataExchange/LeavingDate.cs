/*
 * Uses the same day, month and year int shape as EntryDate, so absent parts deserialize as 0.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class LeavingDate
    {
        [JsonProperty("day")]
        public int Day = 0;

        [JsonProperty("month")]
        public int Month = 0;

        [JsonProperty("year")]
        public int Year = 0;
    }
}
