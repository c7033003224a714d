/*
 * Pair of string index and key read from a countryNationalityId object.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class CountryNationalityId
    {        
        [JsonProperty("index")]
        public string Index;

        [JsonProperty("key")]
        public string Key;
    }
}
