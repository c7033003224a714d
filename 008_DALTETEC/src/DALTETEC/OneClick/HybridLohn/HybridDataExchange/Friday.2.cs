/*
 * Wraps a single int value for Friday, 0 when the key is absent.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class Friday
    {        
        [JsonProperty("value")]
        public int Value;
    }
}
