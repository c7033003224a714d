/*
 * Index/key string pair under JSON names index and key, the same shape as NationalityKey.
 */
using System;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class CountryNationalityId
    {
        [JsonProperty("index")]
        public string Index;

        [JsonProperty("key")]
        public string Key;
    }
}
