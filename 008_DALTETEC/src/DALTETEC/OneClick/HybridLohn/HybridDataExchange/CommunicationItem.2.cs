/*
 * One entry of the communicationItems list: type and value as strings plus a nested id object.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class CommunicationItem
    {
        
        [JsonProperty("id")]
        public Id Id;
        
        [JsonProperty("type")]
        public string Type;
        
        [JsonProperty("value")]
        public string Value;
    }
}
