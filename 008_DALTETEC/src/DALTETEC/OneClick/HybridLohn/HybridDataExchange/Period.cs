/*
 * Holds the period's month and year as ints, both 0 when not supplied.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class Period
    {
        [JsonProperty("month")]
        public int Month = 0;

        [JsonProperty("year")]
        public int Year = 0;
    }
}
