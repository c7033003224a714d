/*
 * Defines the JSON query sent when fetching absences page by page, the absences returned per
 * organisation, and a small notification context. EauRequestQuery extends the base date range and
 * paging fields with a status filter. EauResponseOrg wraps a list of EauResponse items for one
 * organisation.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class EauRequestQueryBase
    {
        [JsonProperty("from")]
        public string From { get; set; }
        [JsonProperty("to")]
        public string To { get; set; }

        /// <summary>
        /// Ints are written even when unset. A query built without paging therefore sends pageSize
        /// 0 and pageStart 0, unless the serializer settings omit defaults.
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
        [JsonProperty("pageStart")] 
        public int PageStart { get; set; }
    }

    public class EauRequestQuery : EauRequestQueryBase
    {
        [JsonProperty("absenceStatusFilter")]
        public string AbsenceStatusFilter { get; set; }
    }

    /// <summary>
    /// Carries no JsonProperty attributes, so any JSON built from it uses the C# property names.
    /// </summary>
    public class EauNotificationMsgContext
    {
        public string OrganisationId { get; set; }
        public string EmployeeId { get; set; }
        public bool IsEau { get; set; }
    }

    public class EauResponseOrg
    {
        [JsonProperty("version")]
        public int Version { get; set; }
        [JsonProperty("organisationId")]
        public string OrganisationId { get; set; }
        [JsonProperty("absences")]
        public List<EauResponse> Absences { get; set; }
    }

    /// <summary>
    /// Shares most keys with AbsenceDetail, but adds new and lacks the creator and status fields.
    /// </summary>
    public class EauResponse
    {
        [JsonProperty("id")]
        public string Id { get; set; }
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
