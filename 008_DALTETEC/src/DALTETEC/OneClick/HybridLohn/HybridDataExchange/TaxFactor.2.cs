/*
 * Reads only a nullable afterDecimal int, null when the key is absent.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class TaxFactor
    {
        
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal;
    }
}
