/*
 * Holds only a string preDecimal; no afterDecimal key is read.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class HoursAmount
    {
        
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
