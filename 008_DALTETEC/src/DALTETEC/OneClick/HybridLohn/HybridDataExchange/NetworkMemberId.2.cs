/*
 * Wraps the networkMemberId object's single string value.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class NetworkMemberId
    {
        
        [JsonProperty("value")]
        public string Value;
    }
}
