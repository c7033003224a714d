/*
 * Holds the optional extra details of an absence as a JSON object. Dates stay strings, and
 * responseData carries the list of ResponseData records, which is null when the key is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class AdditionalData
    {
        [JsonProperty("reasonOfSickLeave")]
        public string ReasonOfSickLeave { get; set; }

        [JsonProperty("sickLeaveHandlingType")]
        public string SickLeaveHandlingType { get; set; }

        [JsonProperty("byDoctorFromAbroad")]
        public bool ByDoctorFromAbroad { get; set; }

        [JsonProperty("doctorsVisitDate")]
        public string DoctorsVisitDate { get; set; }

        [JsonProperty("responseData")]
        public List<ResponseData> ResponseData { get; set; }
    }
}
