/*
 * JSON DTO with a document id, an employee id and a document extension, all as strings.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn;

public class DownloadEDocumentParameterContext
{
    [JsonProperty("id")] 
    public string Id { get; set; }
    
    [JsonProperty("employeeId")] 
    public string EmployeeId { get; set; }
    
    [JsonProperty("documentExtension")] 
    public string DocumentExtension { get; set; }
}
