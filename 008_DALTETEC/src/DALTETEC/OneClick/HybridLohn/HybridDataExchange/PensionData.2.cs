/*
 * Pension section: contribution, type and specification strings plus a nested pensionStart date,
 * which stays null when its key is absent.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using Newtonsoft.Json;
    
    
    public class PensionData
    {
        
        [JsonProperty("contribution")]
        public string Contribution;
        
        [JsonProperty("pensionStart")]
        public PensionStart PensionStart;
        
        [JsonProperty("pensionType")]
        public string PensionType;
        
        [JsonProperty("specification")]
        public string Specification;
    }
}
