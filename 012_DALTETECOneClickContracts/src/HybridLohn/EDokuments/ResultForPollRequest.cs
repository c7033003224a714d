/*
 * Holds the state and timestamp returned for a poll, both kept as unparsed strings under the state
 * and timestamp JSON keys.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class ResultForPollRequest
    {
        [JsonProperty("state")]
        public string State
        {
            get;
            set;
        }
        [JsonProperty("timestamp")]
        public string Timestamp
        {
            get;
            set;
        }
    }
}
