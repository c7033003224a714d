/*
 * Adds an absence-status filter, keyed "absenceStatusFilter", to the paged range query.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
    public class EauRequestQuery : EauRequestQueryBase
    {
        [JsonProperty("absenceStatusFilter")]
        public string AbsenceStatusFilter { get; set; }
    }
}
