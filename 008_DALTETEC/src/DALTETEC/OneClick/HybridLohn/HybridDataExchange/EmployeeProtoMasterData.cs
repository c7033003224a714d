/*
 * Wraps a MasterData payload in JSON together with an id, a version, a period, a display name, a
 * numeric personnel number and a new flag.
 */
using Newtonsoft.Json;
using DALTETEC.OneClick.HybridLohn.HybridLohn;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class EmployeeProtoMasterData
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("version")]
        public int Version { get; set; }

        /// <summary>
        /// The period here is a plain string, unlike the month-and-year Period object used on
        /// EmployeeMasterData.
        /// </summary>
        [JsonProperty("period")]
        public string Period { get; set; }

        [JsonProperty("data")]
        public MasterData Data { get; set; }

        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [JsonProperty("personnelNo")]
        public int PersonnelNo { get; set; }

        [JsonProperty("new")]
        public bool New { get; set; }
    }
}
