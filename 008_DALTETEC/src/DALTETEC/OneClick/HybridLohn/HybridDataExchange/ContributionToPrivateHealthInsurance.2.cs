/*
 * Amount split into a string preDecimal and a nullable int afterDecimal, which stays null when
 * absent.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class ContributionToPrivateHealthInsurance
    {        
        [JsonProperty("afterDecimal")]
        public int? AfterDecimal;
        
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
