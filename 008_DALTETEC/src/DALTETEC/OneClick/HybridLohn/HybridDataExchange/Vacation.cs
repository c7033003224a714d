/*
 * Holds the current vacation entitlement as a split-amount object.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class Vacation
    {
        [JsonProperty("currentEntitlement")]
        public CurrentEntitlement CurrentEntitlement = null;
    }
}
