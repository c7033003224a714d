/*
 * Newtonsoft.Json maps the JSON fields "id" and "version" onto the AbsenceId and Version strings.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
    public class EauResponseMarkedAsTransferred
    {
        [JsonProperty("id")]
        public string AbsenceId { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }
    }
}
