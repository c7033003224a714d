/*
 * Top-level JSON change summary: a version under the capitalised key "Version", the organisation
 * id and the nested OrganizationSummary.
 */
using Newtonsoft.Json;
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class HpChangesSummary
    {
        [JsonProperty("Version")] public int Version { get; set; }
        [JsonProperty("organisationId")] public string OrganisationId { get; set; }
        [JsonProperty("organizationSummary")] public OrganizationSummary OrganizationSummary { get; set; }
    }
}
