/*
 * JSON shape of an organisation record. The enabled and disabled app ids arrive as strings that
 * themselves hold JSON. GetEnabledIds and GetDisabledIds pass those strings to
 * GenericJsonSerializer on each call to get lists of strings. The raw properties therefore stay
 * the source, and a change to them is seen by the next call.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DALTETEC.OneClick.Contracts.LMG.PuZ;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    public class OrganisationApp
    {
        [JsonProperty("Id")]
        public string Id { get; set; }

        [JsonProperty("ParentId")]
        public string ParentId { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Type")]
        public string Type { get; set; }

        [JsonProperty("EnabledAppIds")]
        public string EnabledAppIds { get; set; }

        /// <summary>
        /// Expects EnabledAppIds to hold a JSON array of strings. For example, ["a","b"] gives a
        /// list of two ids.
        /// </summary>
        public List<string> GetEnabledIds ()
        {
            return GenericJsonSerializer.DeserializeItByJsonConvert<List<string>>(EnabledAppIds);
        }

        [JsonProperty("DisabledAppIds")]
        public string DisabledAppIds { get; set; }

        public List<string> GetDisabledIds()
        {
            return GenericJsonSerializer.DeserializeItByJsonConvert<List<string>>(DisabledAppIds);
        }

        [JsonProperty("Country")]
        public string Country { get; set; }

        /// <summary>
        /// City, Street, Zip, FormattedAddress and Properties are typed object and hold whatever
        /// the JSON deserializer creates for them.
        /// </summary>
        [JsonProperty("City")]
        public object City { get; set; }

        [JsonProperty("Street")]
        public object Street { get; set; }

        [JsonProperty("Zip")]
        public object Zip { get; set; }

        [JsonProperty("Url")]
        public string Url { get; set; }

        [JsonProperty("FormattedAddress")]
        public object FormattedAddress { get; set; }

        [JsonProperty("ExternalKey")]
        public string ExternalKey { get; set; }

        [JsonProperty("Properties")]
        public object Properties { get; set; }

        [JsonProperty("Hidden")]
        public bool Hidden { get; set; }
    }
}
