/*
 * Holds one app record exchanged as JSON through Newtonsoft.Json, each property bound by its
 * attribute to a camelCase key; apart from the id, version, license and error message, every
 * property is a boolean switch.
 */
using Newtonsoft.Json;
using System;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects.HybridLohn
{
    public class AoCApp
    {
        /// <summary>
        /// Typed as object so the key accepts any JSON shape: Newtonsoft fills it with a string, a
        /// JToken for nested JSON, or null.
        /// </summary>
        [JsonProperty("errorMessage")]
        public object ErrorMessage { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// A missing key leaves 0, and a missing boolean key below leaves false, so absent and
        /// switched off read alike.
        /// </summary>
        [JsonProperty("version")]
        public int Version { get; set; }

        [JsonProperty("employeeMasterData")]
        public bool EmployeeMasterData { get; set; }

        [JsonProperty("variableData")]
        public bool VariableData { get; set; }

        [JsonProperty("instantMessages")]
        public bool InstantMessages { get; set; }

        [JsonProperty("employeeSelfService")]
        public bool EmployeeSelfService { get; set; }

        [JsonProperty("reporting")]
        public bool Reporting { get; set; }

        /// <summary>
        /// The attribute string is the wire name, so its lowercase "i" must match the incoming
        /// JSON.
        /// </summary>
        [JsonProperty("externalDatainterfaces")]
        public bool ExternalDatainterfaces { get; set; }

        [JsonProperty("incapacityOfWorkAbsences")]
        public bool IncapacityOfWorkAbsences { get; set; }

        [JsonProperty("costIntegration")]
        public bool CostIntegration { get; set; }

        [JsonProperty("showPayrollDocuments")]
        public bool ShowPayrollDocuments { get; set; }

        [JsonProperty("useIndustrialMinutes")]
        public bool UseIndustrialMinutes { get; set; }

        [JsonProperty("license")]
        public string License { get; set; }

        [JsonProperty("agreements")]
        public bool Agreements { get; set; }

        [JsonProperty("documentStorage")]
        public bool DocumentStorage { get; set; }
    }
}
