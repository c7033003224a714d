/*
 * Defines the JSON shape of absence data returned per organisation. EauResponseOrg wraps a
 * versioned organisation and its list of absences, and each EauResponse is one absence with its
 * period, type, payroll transfer status, sick-leave details and deleted/new flags. Every key is
 * fixed by JsonProperty, so renaming a C# property leaves the wire format unchanged.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
    public class EauResponseOrg
    {
        [JsonProperty("version")]
        public int Version { get; set; }
        [JsonProperty("organisationId")]
        public string OrganisationId { get; set; }
        [JsonProperty("absences")]
        public List<EauResponse> Absences { get; set; }
    }

    public class EauResponse
    {
        [JsonProperty("id")]
        public string  Id { get; set; }
        [JsonProperty("version")]
        public int Version { get; set; }
        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }
        [JsonProperty("from")]
        public string From { get; set; }
        [JsonProperty("to")]
        public string To { get; set; }
        [JsonProperty("comment")]
        public string Comment { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        /// <summary>
        /// The C# name differs from the JSON key "transferStatusToPayrollAccounting", and only the
        /// key governs binding.
        /// </summary>
        [JsonProperty("transferStatusToPayrollAccounting")]
        public TransferStatusToPayrollAccounting TransferredToPayrollAccounting { get; set; }
        [JsonProperty("additionalData")]
        public AdditionalData AdditionalData { get; set; }
        [JsonProperty("deleted")]
        public bool Deleted { get; set; }
        [JsonProperty("new")]
        public bool New { get; set; }
    }
}
