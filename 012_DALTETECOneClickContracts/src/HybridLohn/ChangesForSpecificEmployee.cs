/*
 * JSON DTO describing pending changes for one employee: identity fields, the period, a New flag
 * and counters for master data, fixed agreements and variable agreements.
 */
using Newtonsoft.Json;
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class ChangesForSpecificEmployee
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("version")] public int Version { get; set; }
        [JsonProperty("masterData")] public int MasterData { get; set; }
        [JsonProperty("fixedAgreements")] public int FixedAgreements { get; set; }
        [JsonProperty("variableAgreements")] public int VariableAgreements { get; set; }
        /// <summary>
        /// Period and EntryDate stay plain strings, so their format is not checked during
        /// deserialization.
        /// </summary>
        [JsonProperty("period")] public string Period { get; set; }
        [JsonProperty("displayName")] public string DisplayName { get; set; }
        /// <summary>
        /// PersonnelNo is an int, so a JSON value that is not an integer makes deserialization
        /// fail.
        /// </summary>
        [JsonProperty("personnelNo")] public int PersonnelNo { get; set; }
        [JsonProperty("entryDate")] public string EntryDate { get; set; }
        [JsonProperty("socialInsuranceNo")] public string SocialInsuranceNo { get; set; }
        [JsonProperty("overallCaptureStatus")] public string OverallCaptureStatus { get; set; }
        [JsonProperty("new")] public bool New { get; set; }

    }
}
