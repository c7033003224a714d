/*
 * Reads the JSON "data" array into a list of entries; Data stays null when "data" is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
    public class EauResponseMarkedAsTransferredAsBatch
    {
        [JsonProperty("data")]
        public List<EauResponseMarkedAsTransferred> Data { get; set; }
    }
}
