/*
 * Holds the currentEntitlement amount object, null when that key is absent.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class Vacation
    {
        
        [JsonProperty("currentEntitlement")]
        public CurrentEntitlement CurrentEntitlement;
    }
}
