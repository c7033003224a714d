/*
 * Defines the JSON bodies that mark documents as transferred or seen. A base type holds an id and
 * version pair; two derived shapes copy that pair and add hasBeenSeen or period; and batch
 * wrappers put such items under a data key. MarkAsTransferredContext groups employee id, org id,
 * seen flag and period with one MarkedAsTransferred, and since it has no JsonProperty attributes
 * it would serialize under its C# names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.HybridLohn.EDokuments
{
    public class MarkedAsTransferred
    {
        [JsonProperty("id")]
        public string Id { get; set; } = null;
        [JsonProperty("version")]
        public string Version { get; set; } = null;
    }

    public class MarkedAsSeen : MarkedAsTransferred
    {
        /// <summary>
        /// Copies Id and Version from data and always sets HasBeenSeen to true. Passing a null data
        /// throws a NullReferenceException.
        /// </summary>
        public MarkedAsSeen(MarkedAsTransferred data)
        {
            Version = data.Version;
            Id = data.Id;
            HasBeenSeen = true;
        }

        [JsonProperty("hasBeenSeen")]
        public bool HasBeenSeen { get; set; }
    }

    public class MarkedAsTransferredVariableData : MarkedAsTransferred
    {
        public MarkedAsTransferredVariableData(MarkedAsTransferred data)
        {
            Version = data.Version;
            Id = data.Id;
            // Period starts as an empty string rather than null, so it is serialized as "" until a
            // caller assigns a value.
            Period = string.Empty;
        }

        [JsonProperty("period")]
        public string Period { get; set; }
    }

    public class MarkedAsTransferredAsBatch
    {
        [JsonProperty("data")]
        public List<MarkedAsTransferred> Data { get; set; }
    }

    public class MarkedAsTransferredAsBatchV<T>
    {
        [JsonProperty("data")]
        public List<T> Data { get; set; }
    }

    public class MarkAsTransferredContext
    {
        public string EmployeeId { get; set; }
        public string OrgId { get; set; }
        public bool HasbeenSeen { get; set; }
        public string Period { get; set; }
        public MarkedAsTransferred MarkedAsTransferred { get; set; }
    }
}
