/*
 * Date as three ints; absent keys leave 0, so a missing day reads as 0.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class EntryDate
    {        
        [JsonProperty("day")]
        public int Day;
        
        [JsonProperty("month")]
        public int Month;
        
        [JsonProperty("year")]
        public int Year;
    }
}
