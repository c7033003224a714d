/*
 * Carries only a string preDecimal for the sick pay insurance amount.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class SickPayInsuranceAmount
    {
        
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
