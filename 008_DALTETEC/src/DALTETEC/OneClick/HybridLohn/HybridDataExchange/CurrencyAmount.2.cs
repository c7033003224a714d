/*
 * Amount as a string preDecimal plus a nullable int afterDecimal that stays null when missing.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class CurrencyAmount
    {
        
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal;
        
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
