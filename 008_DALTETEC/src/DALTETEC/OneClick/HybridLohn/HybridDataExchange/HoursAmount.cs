/*
 * Holds an hours amount as a string integer part, with no fraction field.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class HoursAmount
    {
        [JsonProperty("preDecimal")]
        public string PreDecimal = null;
    }
}
