/*
 * Holds a monthly contribution as a string integer part only.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class MonthlyContributionToHealthInsurance
    {
        [JsonProperty("preDecimal")]
        public string PreDecimal = null;
    }
}
