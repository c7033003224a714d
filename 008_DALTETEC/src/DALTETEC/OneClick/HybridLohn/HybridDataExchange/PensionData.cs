/*
 * Holds pension contribution, type and specification as strings, plus a start date object that
 * stays null when no start date is sent.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class PensionData
    {
        [JsonProperty("contribution")]
        public string Contribution = null;

        [JsonProperty("pensionStart")]
        public PensionStart PensionStart = null;

        [JsonProperty("pensionType")]
        public string PensionType = null;

        [JsonProperty("specification")]
        public string Specification = null;
    }
}
