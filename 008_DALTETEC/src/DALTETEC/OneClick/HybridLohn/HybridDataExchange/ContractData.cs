/*
 * Groups the entry and leaving dates, each held as day, month and year, with two bool flags and an
 * occupation key for JSON exchange.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class ContractData
    {
        [JsonProperty("entryDate")]
        public EntryDate EntryDate = null;

        /// <summary>
        /// This stays null when the JSON has no leaving date; the int fields inside default to 0.
        /// </summary>
        [JsonProperty("leavingDate")]
        public LeavingDate LeavingDate = null;

        [JsonProperty("leavingDueToDeath")]
        public bool LeavingDueToDeath = false;

        [JsonProperty("multipleEmploymentExist")]
        public bool MultipleEmploymentExist = false;

        [JsonProperty("occupationKey")]
        public OccupationKey OccupationKey = null;
    }
}
