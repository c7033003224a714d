/*
 * Working time per weekday plus a weekly value, each a nested object with one int value. The
 * Saturday and Sunday types declare no members, so those days keep no value.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class WorkingTime
    {        
        [JsonProperty("friday")]
        public Friday Friday;
        
        [JsonProperty("monday")]
        public Monday Monday;
        
        [JsonProperty("saturday")]
        public Saturday Saturday;
        
        [JsonProperty("sunday")]
        public Sunday Sunday;
        
        [JsonProperty("thursday")]
        public Thursday Thursday;
        
        [JsonProperty("tuesday")]
        public Tuesday Tuesday;
        
        [JsonProperty("wednesday")]
        public Wednesday Wednesday;
        
        [JsonProperty("weekly")]
        public Weekly Weekly;
    }
}
