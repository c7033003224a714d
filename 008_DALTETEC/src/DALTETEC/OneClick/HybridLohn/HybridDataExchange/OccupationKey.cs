/*
 * Holds occupation details as six strings: the key itself plus position, school degree, education
 * level, contract form and personal leasing. Each stays null when the JSON omits it.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.HybridLohn.HybridDataExchange
{
    public class OccupationKey
    {
        [JsonProperty("formOfContract")]
        public string FormOfContract = null;

        [JsonProperty("highestLevelOfEducation")]
        public string HighestLevelOfEducation = null;

        [JsonProperty("highestSchoolDegree")]
        public string HighestSchoolDegree = null;

        [JsonProperty("key")]
        public string Key = null;

        [JsonProperty("personalLeasing")]
        public string PersonalLeasing = null;

        [JsonProperty("position")]
        public string Position = null;
    }
}
