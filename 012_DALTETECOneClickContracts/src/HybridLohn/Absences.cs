/*
 * JSON DTO holding the count of new absences under newAbsences.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class Absences
    {
        [JsonProperty("newAbsences")] public   int    NewAbsences { get; set; }

    }
}
