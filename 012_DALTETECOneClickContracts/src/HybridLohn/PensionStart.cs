/*
 * Pension start as day, month and year ints; absent parts become 0.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class PensionStart
    {
        [JsonProperty("day")]
        public int Day;

        [JsonProperty("month")]
        public int Month;

        [JsonProperty("year")]
        public int Year;
    }
}
