using Newtonsoft.Json;
using System;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    /// <summary>
    /// This type describes the models that allow the communication between the data exchange and DALTETEC Stammdaten.
    /// </summary>
    public class HybridLohnChange
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("version")]
        public int Version { get; set; }

        /// <summary>
        /// Lower-case member name with JSON key "data"; carries EmployeeMasterData, not the
        /// MasterData of EmployeeProtoMasterData.
        /// </summary>
        [JsonProperty("data")]
        public EmployeeMasterData data { get; set; }

        [JsonProperty("new")]
        public bool New { get; set; }
    }
}
