/*
 * Hours as a preDecimal string only, with no field for a fractional part.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class HoursAmount
    {
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
