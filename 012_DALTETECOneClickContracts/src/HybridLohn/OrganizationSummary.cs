/*
 * JSON DTO for one organisation id that combines the Employees, Absences and EdocumentsSummary
 * counter objects with an OverallCaptureStatus; a nested object stays null when its key is absent.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class OrganizationSummary
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("employees")] public Employees Employees { get; set; }
        [JsonProperty("overallCaptureStatus")] public OverallCaptureStatus OverallCaptureStatus { get; set; }
        [JsonProperty("absences")] public Absences Absences { get; set; }
        [JsonProperty("edocuments")] public EdocumentsSummary Edocuments { get; set; }
    }
}
