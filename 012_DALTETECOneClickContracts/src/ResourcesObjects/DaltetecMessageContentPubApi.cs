/*
 * Carries a message's blob id and type as a data contract, so only those two are serialized; the
 * organisation id, content stream and file name are left out of serialized output.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    [DataContract(Name = "DaltetecMessageContent")]
    public sealed class DaltetecMessageContentPubApi
    {
        public Guid OrganisationId { get; set; }

        [JsonProperty("blobId"), DataMember]
        public string BlobId { get; set; }

        [JsonProperty("messageType"), DataMember]
        public string MessageType { get; set; }

        public Stream Content { get; set; }

        public string FileName { get; set; }
    }
}
