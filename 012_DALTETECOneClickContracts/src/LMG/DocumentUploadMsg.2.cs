/*
 * Carries one document-upload record for JSON exchange through Newtonsoft.Json. Each property is
 * bound by JsonProperty to a key of the same spelling, so renaming a C# property does not change
 * the wire name. Properties typed object (FolderId, Updated, UpdatedByMemberId, PeriodFrom,
 * PeriodTo, DueDate, ReceiverNetworkMemberIds, Changes) and the List<object> Circles take whatever
 * JSON value arrives, with no fixed type, so code that reads them must check what it got.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


namespace DALTETEC.OneClick.Contracts.LMG
{
    public class DocumentUploadMsg
    {
        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("WorkflowStepId")]
        public string WorkflowStepId { get; set; }

        [JsonProperty("Domain")]
        public int Domain { get; set; }

        [JsonProperty("Label")]
        public string Label { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        [JsonProperty("Properties")]
        public Dictionary<string, string> Properties { get; set; }

        [JsonProperty("FolderId")]
        public object FolderId { get; set; }

        [JsonProperty("ApplicationId")]
        public int ApplicationId { get; set; }

        [JsonProperty("BlobId")]
        public string BlobId { get; set; }

        [JsonProperty("FileName")]
        public string FileName { get; set; }

        /// <summary>
        /// FileSize is a 32-bit int, so a JSON number above 2,147,483,647 makes deserialization
        /// fail instead of wrapping.
        /// </summary>
        [JsonProperty("FileSize")]
        public int FileSize { get; set; }

        [JsonProperty("EntryType")]
        public int EntryType { get; set; }

        /// <summary>
        /// Created is a non-nullable DateTime. A missing key leaves DateTime.MinValue, and a JSON
        /// null fails to convert; Updated, typed object, accepts null.
        /// </summary>
        [JsonProperty("Created")]
        public DateTime Created { get; set; }

        [JsonProperty("Updated")]
        public object Updated { get; set; }

        [JsonProperty("CreatedByMemberId")]
        public string CreatedByMemberId { get; set; }

        [JsonProperty("UpdatedByMemberId")]
        public object UpdatedByMemberId { get; set; }

        [JsonProperty("CreatedByOrganizationId")]
        public string CreatedByOrganizationId { get; set; }

        [JsonProperty("CreatedByMemberName")]
        public string CreatedByMemberName { get; set; }

        [JsonProperty("CreatedByOrganizationName")]
        public string CreatedByOrganizationName { get; set; }

        [JsonProperty("Circles")]
        public List<object> Circles { get; set; }

        [JsonProperty("PeriodFrom")]
        public object PeriodFrom { get; set; }

        [JsonProperty("PeriodTo")]
        public object PeriodTo { get; set; }

        /// <summary>
        /// The four Has... flags stay false when their keys are absent from the JSON.
        /// </summary>
        [JsonProperty("HasBeenRead")]
        public bool HasBeenRead { get; set; }

        [JsonProperty("HasBeenDeleted")]
        public bool HasBeenDeleted { get; set; }

        [JsonProperty("HasBeenLocked")]
        public bool HasBeenLocked { get; set; }

        [JsonProperty("HasBeenArchived")]
        public bool HasBeenArchived { get; set; }

        [JsonProperty("WorkflowId")]
        public string WorkflowId { get; set; }

        [JsonProperty("DueDate")]
        public object DueDate { get; set; }

        [JsonProperty("ReceiverNetworkMemberIds")]
        public object ReceiverNetworkMemberIds { get; set; }

        [JsonProperty("ReceiverOrganizationIds")]
        public List<string> ReceiverOrganizationIds { get; set; }

        [JsonProperty("Changes")]
        public object Changes { get; set; }
    }
}
