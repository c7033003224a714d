/*
 * Carries a client's license entries as JSON: one DorrinexLicenceInfo per product key, plus two
 * hybrid flags.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    using Newtonsoft.Json;

    public class SdnLicencesData
    {
        /// <summary>
        /// Gives every license entry a fresh DorrinexLicenceInfo, so a new instance never holds
        /// null entries. By default Newtonsoft populates these existing objects, but an explicit
        /// JSON null for a key still replaces the entry with null.
        /// </summary>
        public SdnLicencesData()
        {
            DorrinexLohnOnlineAG = new DorrinexLicenceInfo();
            DorrinexLohnOnlineAN = new DorrinexLicenceInfo();
            PuzHidden = new DorrinexLicenceInfo();
            PuzCore = new DorrinexLicenceInfo();
            PuzInstantMessage = new DorrinexLicenceInfo();
            StaffAndTimesIntegration = new DorrinexLicenceInfo();
            PayrollCoreFirm = new DorrinexLicenceInfo();
            // Only HybridLicense is set explicitly, and IsHybridLicense keeps the bool default of
            // false. The two map to separate keys, and nothing here keeps them in step.
            HybridLicense = false;
        }

        [JsonProperty("dorrinexLohnOnline_AG")]
        public DorrinexLicenceInfo DorrinexLohnOnlineAG { get; set; }
        [JsonProperty("dorrinexLohnOnline_AN")]
        public DorrinexLicenceInfo DorrinexLohnOnlineAN { get; set; }
        [JsonProperty("puzHidden")]
        public DorrinexLicenceInfo PuzHidden { get; set; }
        [JsonProperty("puzCore")]
        public DorrinexLicenceInfo PuzCore { get; set; }
        [JsonProperty("puzInstantMessage")]
        public DorrinexLicenceInfo PuzInstantMessage { get; set; }
        [JsonProperty("staffAndTimesIntegration")]
        public DorrinexLicenceInfo StaffAndTimesIntegration { get; set; }
        [JsonProperty("payrollCoreFirm")]
        public DorrinexLicenceInfo PayrollCoreFirm { get; set; }
        [JsonProperty("isHybridLicense")]
        public bool IsHybridLicense { get; set; }
        [JsonProperty("hybridLicense")]
        public bool HybridLicense { get; set; }
    }
}
