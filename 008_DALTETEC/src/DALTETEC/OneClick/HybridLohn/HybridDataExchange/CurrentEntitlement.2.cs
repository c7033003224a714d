/*
 * Entitlement amount as a string preDecimal and a nullable int afterDecimal, null when the key is
 * absent.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class CurrentEntitlement
    {
        
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal;
        
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
