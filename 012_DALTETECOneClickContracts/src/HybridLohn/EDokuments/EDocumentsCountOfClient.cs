/*
 * Reads per-client document counters from JSON. Both counts default to 0 when their keys are
 * missing.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class EDocumentsCountOfClient
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("newEDocuments")]
        public int NewEDocuments { get; set; }
        [JsonProperty("relevantForPayrollAccounting")]
        public int RelevantForPayrollAccounting { get; set; }
    }
}
