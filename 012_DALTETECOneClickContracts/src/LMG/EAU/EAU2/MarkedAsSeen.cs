/*
 * Turns a MarkedAsTransferred record into a seen marker by copying its Version and Id and setting
 * the flag, which Newtonsoft writes as hasBeenSeen.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
    public class MarkedAsSeen : MarkedAsTransferred
    {
        public MarkedAsSeen(MarkedAsTransferred data)
        {
            Version = data.Version;
            Id = data.Id;
            HasBeenSeen = true;
        }

        [JsonProperty("hasBeenSeen")]
        public bool HasBeenSeen { get; set; }

    }
}
