/*
 * Six string fields of the contract's occupationKey object, all kept as text as Json.NET reads
 * them; any absent key stays null.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class OccupationKey
    {
        
        [JsonProperty("formOfContract")]
        public string FormOfContract;
        
        [JsonProperty("highestLevelOfEducation")]
        public string HighestLevelOfEducation;
        
        [JsonProperty("highestSchoolDegree")]
        public string HighestSchoolDegree;
        
        [JsonProperty("key")]
        public string Key;
        
        [JsonProperty("personalLeasing")]
        public string PersonalLeasing;
        
        [JsonProperty("position")]
        public string Position;
    }
}
