/*
 * Amount as a preDecimal string only; it is null if the key is absent.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class SickPayInsuranceAmount
    {
        [JsonProperty("preDecimal")]
        public string PreDecimal;
    }
}
