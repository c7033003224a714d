/*
 * Contract section of the employee data: nested entry date, leaving date and occupation key
 * objects, plus two flags.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class ContractData
    {
        
        [JsonProperty("entryDate")]
        public EntryDate EntryDate;
        
        [JsonProperty("leavingDate")]
        public LeavingDate LeavingDate;
        
        /// <summary>
        /// Both bools here read as false when their key is absent.
        /// </summary>
        [JsonProperty("leavingDueToDeath")]
        public bool LeavingDueToDeath;
        
        [JsonProperty("multipleEmploymentExist")]
        public bool MultipleEmploymentExist;
        
        [JsonProperty("occupationKey")]
        public OccupationKey OccupationKey;
    }
}
