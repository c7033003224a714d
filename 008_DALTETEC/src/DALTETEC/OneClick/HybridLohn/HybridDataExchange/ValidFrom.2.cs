/*
 * Month and year ints read from a validFrom object; missing keys leave 0.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class ValidFrom
    {        
        [JsonProperty("month")]
        public int Month;
        
        [JsonProperty("year")]
        public int Year;
    }
}
