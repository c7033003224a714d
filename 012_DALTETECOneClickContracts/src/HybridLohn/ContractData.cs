/*
 * Contract dates and flags read from JSON; dates are day/month/year objects, and absent booleans
 * deserialize as false.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class ContractData
    {
        [JsonProperty("entryDate")]
        public EntryDate EntryDate;

        /// <summary>
        /// Null when leavingDate is missing or null in the JSON.
        /// </summary>
        [JsonProperty("leavingDate")]
        public LeavingDate LeavingDate;

        [JsonProperty("leavingDueToDeath")]
        public bool LeavingDueToDeath;

        [JsonProperty("multipleEmploymentExist")]
        public bool MultipleEmploymentExist;

        [JsonProperty("occupationKey")]
        public OccupationKey OccupationKey;
    }
}
