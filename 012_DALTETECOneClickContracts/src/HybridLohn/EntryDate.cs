/*
 * Date as three ints; missing parts deserialize as 0, not null.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class EntryDate
    {
        [JsonProperty("day")]
        public int Day;

        [JsonProperty("month")]
        public int Month;

        [JsonProperty("year")]
        public int Year;
    }
}
