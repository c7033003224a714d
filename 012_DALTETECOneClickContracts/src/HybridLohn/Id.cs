using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    /// <summary>
    /// Wraps a single string so the JSON reads {"value": "..."}.
    /// </summary>
    public class Id
    {
        [JsonProperty("value")]
        public string Value = null;
    }
}
