/*
 * One entry of the communication list: an Id object plus free-form type and value strings.
 */
using System;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class CommunicationItem
    {
        [JsonProperty("id")]
        public Id Id;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("value")]
        public string Value;
    }
}
