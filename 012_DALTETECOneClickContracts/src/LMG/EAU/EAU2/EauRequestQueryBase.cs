/*
 * Date range and paging fields shared by absence queries; From and To are raw strings whose format
 * the caller chooses.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
    public class EauRequestQueryBase
    {
        [JsonProperty("from")]
        public string From { get; set; }
        [JsonProperty("to")]
        public string To { get; set; }
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
        [JsonProperty("pageStart")]
        public int PageStart { get; set; }
    }
}
