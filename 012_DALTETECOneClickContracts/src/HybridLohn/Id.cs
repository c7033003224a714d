/*
 * Wraps a single string value read from a JSON id object.
 */
namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    using Newtonsoft.Json;
    
    
    public class Id
    {
        
        [JsonProperty("value")]
        public string Value;
    }
}
