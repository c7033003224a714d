/*
 * Carries the JSON fields needed to fetch one stored document: its id, owning employee, current
 * and original names, extension, and the URL it is downloaded from, all as plain strings.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class EDocumentsDownloadContext
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }
        [JsonProperty("documentName")]
        public string DocumentName { get; set; }
        [JsonProperty("originalDocumentName")]
        public string OriginalDocumentName { get; set; }
        [JsonProperty("documentExtension")]
        public string DocumentExtension { get; set; }
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }
    }
}
