/*
 * Wraps one int value for Thursday, which reads as 0 when absent.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class Thursday
    {
        [JsonProperty("value")]
        public int Value = 0;
    }
}
