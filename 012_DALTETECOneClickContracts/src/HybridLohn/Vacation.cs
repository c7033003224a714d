/*
 * Wraps the current entitlement as a split decimal amount object.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class Vacation
    {
        [JsonProperty("currentEntitlement")]
        public CurrentEntitlement CurrentEntitlement;
    }
}
