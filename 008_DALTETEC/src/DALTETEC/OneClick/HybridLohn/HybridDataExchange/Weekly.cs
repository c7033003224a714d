/*
 * Wraps one int weekly value, which reads as 0 when absent.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class Weekly
    {
        [JsonProperty("value")]
        public int Value = 0;
    }
}
