/*
 * Top-level license record read from JSON. It ties an id and version to the nested
 * ConfigurationData, the SdnLicencesData entries, the list of active features, the current payroll
 * and staff-and-times periods, and access rights.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class SdnLicense
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// Version is a non-nullable int, so a missing key yields 0, unlike the nullable version on
        /// document metadata.
        /// </summary>
        [JsonProperty("version")]
        public int Version { get; set; }
        [JsonProperty("configurationData")]
        public ConfigurationData ConfigurationData { get; set; }
        [JsonProperty("sdnLicencesData")]
        public SdnLicencesData SdnLicencesData { get; set; }
        [JsonProperty("activeFeatures")]
        public List<ActiveFeature> ActiveFeatures { get; set; }
        [JsonProperty("currentPeriodPayroll")]
        public string CurrentPeriodPayroll { get; set; }
        [JsonProperty("currentPeriodStaffAndTimes")]
        public string CurrentPeriodStaffAndTimes { get; set; }
        [JsonProperty("urmAccessRights")]
        public UrmAccessRights UrmAccessRights { get; set; }
    }
}
