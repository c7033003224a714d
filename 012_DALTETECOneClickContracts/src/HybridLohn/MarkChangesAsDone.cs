/*
 * JSON DTO with an integer id and version, held as public fields.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class MarkChangesAsDone
    {
        [JsonProperty("id")] public int Id;
        [JsonProperty("version")] public int version;
    }
}
