/*
 * Describes one contact entry in JSON as a wrapped id plus a type string and a value string.
 */
using Newtonsoft.Json;
using System;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class CommunicationItem
    {
        [JsonProperty("id")]
        public Id Id = null;

        [JsonProperty("type")]
        public string Type = null;

        [JsonProperty("value")]
        public string Value = null;
    }
}
