/*
 * Nationality as index and key strings, nested in BasicData.
 */
using System;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class NationalityKey
    {
        [JsonProperty("index")]
        public string Index;

        [JsonProperty("key")]
        public string Key;
    }
}
