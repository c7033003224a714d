/*
 * Holds one JSON field, preDecimal, kept as a string rather than a number.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class ChildBenefit
    {
        
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
