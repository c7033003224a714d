/*
 * Month and year as ints; omitted keys deserialize as 0.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class Period
    {
        [JsonProperty("month")]
        public int Month;

        [JsonProperty("year")]
        public int Year;
    }
}
