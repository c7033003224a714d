/*
 * Pension details with contribution, type and specification strings, plus a day/month/year start
 * date object.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class PensionData
    {
        [JsonProperty("contribution")]
        public string Contribution;

        [JsonProperty("pensionStart")]
        public PensionStart PensionStart;

        [JsonProperty("pensionType")]
        public string PensionType;

        [JsonProperty("specification")]
        public string Specification;
    }
}
