/*
 * Json.NET model of a person's basic data; each public field binds to the camelCase JSON key named
 * in its attribute.
 */
namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    using DALTETEC.OneClick.HybridLohn.HybridLohn;
using Newtonsoft.Json;
    
    
    public class BasicData
    {        
        [JsonProperty("firstName")]
        public string FirstName;
        
        [JsonProperty("gender")]
        public Gender Gender;
        
        [JsonProperty("lastName")]
        public string LastName;
        
        /// <summary>
        /// A bool, so a missing key reads as false, the same as an explicit false.
        /// </summary>
        [JsonProperty("maritalStatus")]
        public bool MaritalStatus;
        
        [JsonProperty("namePrefix")]
        public string NamePrefix;
        
        /// <summary>
        /// Nested object read from the nationalityKey key; it stays null when that key is absent.
        /// </summary>
        [JsonProperty("nationalityKey")]
        public NationalityKey NationalityKey;
    }
}
