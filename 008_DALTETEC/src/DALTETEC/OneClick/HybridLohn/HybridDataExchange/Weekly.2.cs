/*
 * Single int weekly value; 0 when the key is absent.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class Weekly
    {
        
        [JsonProperty("value")]
        public int Value;
    }
}
