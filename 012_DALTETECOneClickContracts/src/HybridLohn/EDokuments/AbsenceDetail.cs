/*
 * Maps absence records, and the results of marking them as transferred, to and from JSON through
 * Newtonsoft.Json, with each JsonProperty fixing the key regardless of the C# name.
 * MarkAsTransferedResult and MarkAsTransferedResultSingle differ in absenceDetails: the first
 * expects an array and the second a single object. The chosen class must match the response shape,
 * or deserialization fails.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class AbsenceDetail
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("version")]
        public int Version { get; set; }

        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }

        [JsonProperty("from")]
        public string From { get; set; }

        [JsonProperty("to")]
        public string To { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        [JsonProperty("absenceStatus")]
        public string AbsenceStatus { get; set; }

        /// <summary>
        /// The C# name differs from the JSON key transferStatusToPayrollAccounting. Renaming the
        /// property is harmless, but changing the key breaks the mapping.
        /// </summary>
        [JsonProperty("transferStatusToPayrollAccounting")]
        public TransferStatusToPayrollAccounting TransferredToPayrollAccounting { get; set; }

        [JsonProperty("additionalData")]
        public AdditionalData AdditionalData { get; set; }

        [JsonProperty("createdBy")]
        public string CreatedBy { get; set; }

        [JsonProperty("createdByName")]
        public string CreatedByName { get; set; }

        /// <summary>
        /// createdOn arrives as a list of numbers and is kept that way, while createdOnDateTime is
        /// parsed into a DateTime. A missing createdOnDateTime leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("createdOn")]
        public List<int> CreatedOn { get; set; }

        [JsonProperty("createdOnDateTime")]
        public DateTime CreatedOnDateTime { get; set; }

        [JsonProperty("deleted")]
        public bool Deleted { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }

    public class MarkAsTransferedResult
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("version")]
        public int Version { get; set; }

        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }

        [JsonProperty("absenceDetails")]
        public List<AbsenceDetail> AbsenceDetails { get; set; }
    }

    public class MarkAsTransferedResultSingle
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("version")]
        public int Version { get; set; }

        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }

        [JsonProperty("absenceDetails")]
        public AbsenceDetail AbsenceDetails { get; set; }

        [JsonProperty("taskId")]
        public string TaskId { get; set; }

        [JsonProperty("deleted")]
        public bool Deleted { get; set; }
    }
}
