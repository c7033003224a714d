/*
 * Maps one response record inside AdditionalData.responseData from JSON via Newtonsoft.Json.
 * Date-like fields such as from, to, recordingDate and determinedOn stay raw strings and are not
 * validated. responseMessageCreationDate is parsed into a DateTime, so a value Newtonsoft cannot
 * read as a date makes the whole deserialization throw.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class ResponseData
    {
        [JsonProperty("from")]
        public string From { get; set; }
        
        [JsonProperty("to")]
        public string To { get; set; }
        
        [JsonProperty("sickFromEmployer")]
        public string SickFromEmployer { get; set; }
        
        /// <summary>
        /// A missing key leaves DateTime.MinValue, which callers cannot tell apart from an explicit
        /// minimum date.
        /// </summary>
        [JsonProperty("responseMessageCreationDate")]
        public DateTime ResponseMessageCreationDate { get; set; }
        
        [JsonProperty("certificationType")]
        public string CertificationType { get; set; }
        
        [JsonProperty("incapacityForWorkIndicator")]
        public string IncapacityForWorkIndicator { get; set; }
        
        /// <summary>
        /// The booleans default to false when their keys are absent, so a missing key and an
        /// explicit false read the same.
        /// </summary>
        [JsonProperty("industrialAccident")]
        public bool IndustrialAccident { get; set; }
        
        [JsonProperty("continuationDoctorAssigned")]
        public bool ContinuationDoctorAssigned { get; set; }
        
        [JsonProperty("otherAccident")]
        public bool OtherAccident { get; set; }
        
        [JsonProperty("recordingDate")]
        public string RecordingDate { get; set; }
        
        [JsonProperty("expectedDuration")]
        public string ExpectedDuration { get; set; }
        
        [JsonProperty("nameContactPerson")]
        public string NameContactPerson { get; set; }
        
        [JsonProperty("phoneContactPerson")]
        public string PhoneContactPerson { get; set; }
        
        [JsonProperty("firstName")]
        public string FirstName { get; set; }
        
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        
        [JsonProperty("socialInsuranceNumber")]
        public string SocialInsuranceNumber { get; set; }
        
        [JsonProperty("determinedOn")]
        public string DeterminedOn { get; set; }
        
        [JsonProperty("responseId")]
        public string ResponseId { get; set; }
        
        [JsonProperty("datasetId")]
        public string DatasetId { get; set; }
        
        /// <summary>
        /// Cancellation and datasetIdOriginalMessage are mapped independently, and nothing here
        /// requires one when the other is set.
        /// </summary>
        [JsonProperty("cancellation")]
        public bool Cancellation { get; set; }
        
        [JsonProperty("datasetIdOriginalMessage")]
        public string DatasetIdOriginalMessage { get; set; }
        
        [JsonProperty("actuallyTo")]
        public bool ActuallyTo { get; set; }
    }
}
