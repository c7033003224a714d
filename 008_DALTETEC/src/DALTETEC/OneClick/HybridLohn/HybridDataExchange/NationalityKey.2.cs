/*
 * Index and key strings of a nationalityKey object, both null when absent.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class NationalityKey
    {
        
        [JsonProperty("index")]
        public string Index;

        [JsonProperty("key")]
        public string Key;
    }
}
