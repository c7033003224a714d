/*
 * Month and year ints used by CompensationAgreement; absent values read as 0.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class ValidFrom
    {
        [JsonProperty("month")]
        public int Month;

        [JsonProperty("year")]
        public int Year;
    }
}
