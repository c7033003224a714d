/*
 * Carries one document entry as read from or written to JSON with Newtonsoft.Json: identifiers,
 * workflow links, file metadata, creator details, receivers, read/delete/lock/archive flags and
 * change data. It has no behaviour of its own. Each JsonProperty attribute fixes the JSON key
 * independently of the C# name, so renaming a property keeps the wire format.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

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

        /// <summary>
        /// A missing key leaves this null rather than an empty dictionary, so readers must check
        /// before iterating.
        /// </summary>
        [JsonProperty("Properties")]
        public Dictionary<string, string> Properties { get; set; }

        /// <summary>
        /// Declared as object, so any JSON token fits here. Newtonsoft stores scalars as .NET
        /// primitives and nested objects or arrays as JToken types, so callers must test the
        /// runtime type. The same holds for the other object-typed members.
        /// </summary>
        [JsonProperty("FolderId")]
        public object FolderId { get; set; }

        [JsonProperty("ApplicationId")]
        public int ApplicationId { get; set; }

        [JsonProperty("BlobId")]
        public string BlobId { get; set; }

        [JsonProperty("FileName")]
        public string FileName { get; set; }

        /// <summary>
        /// This is an int, so a JSON size above 2,147,483,647 bytes cannot be converted and
        /// deserialization fails.
        /// </summary>
        [JsonProperty("FileSize")]
        public int FileSize { get; set; }

        [JsonProperty("EntryType")]
        public int EntryType { get; set; }

        /// <summary>
        /// This is non-nullable, so an absent key leaves DateTime.MinValue, while the object-typed
        /// Updated can stay null.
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

        /// <summary>
        /// This is untyped, unlike ReceiverOrganizationIds below, so a JSON array here arrives as a
        /// JArray rather than a list of strings.
        /// </summary>
        [JsonProperty("ReceiverNetworkMemberIds")]
        public object  ReceiverNetworkMemberIds { get; set; }

        [JsonProperty("ReceiverOrganizationIds")]
        public List<string> ReceiverOrganizationIds { get; set; }

        [JsonProperty("Changes")]
        public object Changes { get; set; }
    }
}
