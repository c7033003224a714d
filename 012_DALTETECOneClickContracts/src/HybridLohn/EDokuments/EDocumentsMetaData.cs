/*
 * Describes one stored document as JSON: identity and version, owning employee, type and category,
 * per-party access flags, validity range, upload time and the actions allowed on it. Several
 * values that look like dates or flags, such as validFrom, validTo, period, auditRelevant and
 * relevantForPayrollAccounting, are kept as strings, and no parsing happens here.
 */
using Newtonsoft.Json;
using System;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class EDocumentsMetaData
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// Nullable, so a missing or null version stays null rather than becoming 0.
        /// </summary>
        [JsonProperty("version")]
        public int? Version { get; set; }
        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }
        /// <summary>
        /// Typed as object, so it holds whatever the serializer builds from the token, for example
        /// a string for a JSON string or a JObject for a JSON object.
        /// </summary>
        [JsonProperty("entityType")]
        public object EntityType { get; set; }
        [JsonProperty("documentTypeId")]
        public string DocumentTypeId { get; set; }
        [JsonProperty("documentStatus")]
        public string DocumentStatus { get; set; }
        [JsonProperty("documentName")]
        public string DocumentName { get; set; }
        [JsonProperty("documentExtension")]
        public string DocumentExtension { get; set; }
        
        /// <summary>
        /// These three access flags, like Deletable, Activatable and Archivable below, are plain
        /// bools and read false when their key is missing.
        /// </summary>
        [JsonProperty("clientAccess")]
        public bool ClientAccess { get; set; }
        [JsonProperty("employeeAccess")]
        public bool EmployeeAccess { get; set; }
        [JsonProperty("taxAdvisorAccess")]
        public bool TaxAdvisorAccess { get; set; }
        [JsonProperty("createdBy")]
        public string CreatedBy { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("originalDocumentName")]
        public string OriginalDocumentName { get; set; }
        [JsonProperty("relevantForPayrollAccounting")]
        public string RelevantForPayrollAccounting { get; set; }
        [JsonProperty("validFrom")]
        public string ValidFrom { get; set; }
        [JsonProperty("validTo")]
        public string ValidTo { get; set; }
        /// <summary>
        /// UploadOn is the only date typed as DateTime?. Newtonsoft parses it from the JSON and
        /// leaves it null when absent, while validFrom and validTo stay raw strings.
        /// </summary>
        [JsonProperty("uploadOn")]
        public DateTime? UploadOn { get; set; }
        [JsonProperty("auditRelevant")]
        public string AuditRelevant { get; set; }
        [JsonProperty("period")]
        public string Period { get; set; }
        [JsonProperty("deletable")]
        public bool Deletable { get; set; }
        [JsonProperty("activatable")]
        public bool Activatable { get; set; }
        [JsonProperty("archivable")]
        public bool Archivable { get; set; }
        /// <summary>
        /// The personal number arrives under two keys: personalNumberStr as text and personalNumber
        /// as int?. Neither is converted into the other here, so either one may be set alone.
        /// </summary>
        [JsonProperty("personalNumberStr")]
        public string PersonalNumberStr { get; set; }
        [JsonProperty("personalNumber")]
        public int? PersonalNumber { get; set; }
        [JsonProperty("employeeName")]
        public string EmployeeName { get; set; }
        [JsonProperty("documentCategory")]
        public string DocumentCategory { get; set; }
        [JsonProperty("documentType")]
        public string DocumentType { get; set; }
    }
}
