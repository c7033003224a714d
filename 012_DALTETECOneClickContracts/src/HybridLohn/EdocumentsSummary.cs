/*
 * JSON DTO with two e-document counters: new documents and documents relevant for payroll
 * accounting.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class EdocumentsSummary
    {
        [JsonProperty("newEDocuments")] public int NewEDocuments { get; set; }
        [JsonProperty("relevantForPayrollAccounting")] public int RelevantForPayrollAccounting { get; set; }
    }
}
