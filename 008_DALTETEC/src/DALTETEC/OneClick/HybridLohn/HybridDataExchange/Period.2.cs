/*
 * Month and year ints of the record's period; no day is read.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class Period
    {        
        [JsonProperty("month")]
        public int Month;
        
        [JsonProperty("year")]
        public int Year;
    }
}
