/*
 * Basic personal fields that Newtonsoft fills by JSON key, with nationality nested as an index/key
 * pair.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class BasicData
    {
        [JsonProperty("firstName")]
        public string FirstName;

        [JsonProperty("gender")]
        public string Gender;

        [JsonProperty("lastName")]
        public string LastName;

        /// <summary>
        /// A boolean, so the JSON must hold true or false, and a missing key leaves false.
        /// </summary>
        [JsonProperty("maritalStatus")]
        public bool MaritalStatus;

        [JsonProperty("namePrefix")]
        public string NamePrefix;

        [JsonProperty("nationalityKey")]
        public NationalityKey NationalityKey;
    }
}
