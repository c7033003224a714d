/*
 * Occupation code parts read from JSON, each kept as a string: form of contract, education and
 * schooling, the key itself, personal leasing and position. Missing parts stay null.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn
{
    public class OccupationKey
    {
        [JsonProperty("formOfContract")]
        public string FormOfContract;

        [JsonProperty("highestLevelOfEducation")]
        public string HighestLevelOfEducation;

        [JsonProperty("highestSchoolDegree")]
        public string HighestSchoolDegree;

        [JsonProperty("key")]
        public string Key;

        [JsonProperty("personalLeasing")]
        public string PersonalLeasing;

        [JsonProperty("position")]
        public string Position;
    }
}
