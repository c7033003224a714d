/*
 * Marks a validity start as int month and year, both 0 when missing.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class ValidFrom
    {
        [JsonProperty("month")]
        public int Month = 0;

        [JsonProperty("year")]
        public int Year = 0;
    }
}
