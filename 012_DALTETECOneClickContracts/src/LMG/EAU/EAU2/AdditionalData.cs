/*
 * Sick-leave details for one absence, bound to camelCase JSON keys, with nested response entries;
 * the visit date stays a raw string, so nothing here checks its format.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
    public class AdditionalData
    {
        [JsonProperty("reasonOfSickLeave")]
        public string ReasonOfSickLeave { get; set; }
        [JsonProperty("sickLeaveHandlingType")]
        public string SickLeaveHandlingType { get; set; }
        /// <summary>
        /// If the key is missing, this flag deserializes as false.
        /// </summary>
        [JsonProperty("byDoctorFromAbroad")]
        public bool ByDoctorFromAbroad { get; set; }
        [JsonProperty("doctorsVisitDate")]
        public string DoctorsVisitDate { get; set; }
        [JsonProperty("responseData")]
        public List<ResponseData> ResponseData { get; set; }
    }
}
