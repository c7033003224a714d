/*
 * JSON DTO for one app entry: an id, a version, a license string, an untyped error message and
 * boolean flags, one per feature area such as master data, variable data, self service, reporting,
 * cost integration and document storage. Each property binds to the camel-case JSON key named in
 * its attribute.
 */
using Newtonsoft.Json;
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class AoCApp
    {
        /// <summary>
        /// Typed as object, so a string, a nested object or null can all be bound without a
        /// conversion error.
        /// </summary>
        [JsonProperty("errorMessage")] public object ErrorMessage { get; set; }
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("version")] public int Version { get; set; }
        [JsonProperty("employeeMasterData")] public bool EmployeeMasterData { get; set; }
        [JsonProperty("variableData")] public bool VariableData { get; set; }
        [JsonProperty("instantMessages")] public bool InstantMessages { get; set; }
        [JsonProperty("employeeSelfService")] public bool EmployeeSelfService { get; set; }
        [JsonProperty("reporting")] public bool Reporting { get; set; }
        [JsonProperty("externalDatainterfaces")] public bool ExternalDatainterfaces { get; set; }
        [JsonProperty("incapacityOfWorkAbsences")] public bool IncapacityOfWorkAbsences { get; set; }
        [JsonProperty("costIntegration")] public bool CostIntegration { get; set; }
        [JsonProperty("showPayrollDocuments")] public bool ShowPayrollDocuments { get; set; }
        [JsonProperty("useIndustrialMinutes")] public bool UseIndustrialMinutes { get; set; }
        [JsonProperty("license")] public string License { get; set; }
        [JsonProperty("agreements")] public bool Agreements { get; set; }
        [JsonProperty("documentStorage")] public bool DocumentStorage { get; set; }
    }
}
