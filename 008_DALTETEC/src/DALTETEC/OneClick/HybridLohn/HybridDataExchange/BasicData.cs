/*
 * Carries an employee's name parts, gender, marital flag and nationality key as one JSON object;
 * the Gender type comes from the HybridLohn namespace imported above.
 */
using Newtonsoft.Json;
using DALTETEC.OneClick.HybridLohn.HybridLohn;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class BasicData
    {
        [JsonProperty("firstName")]
        public string FirstName = null;

        [JsonProperty("gender")]
        public Gender Gender;

        [JsonProperty("lastName")]
        public string LastName = null;

        /// <summary>
        /// This is a plain bool, so an omitted value reads as false, the same as an explicit false.
        /// </summary>
        [JsonProperty("maritalStatus")]
        public bool MaritalStatus = false;

        [JsonProperty("namePrefix")]
        public string NamePrefix = null;

        [JsonProperty("nationalityKey")]
        public NationalityKey NationalityKey = null;
    }
}
