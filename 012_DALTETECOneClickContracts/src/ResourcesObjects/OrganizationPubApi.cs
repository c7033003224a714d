using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DALTETEC.OneClick.Contracts.BuisnessObjects;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    /// <summary>
    ///     PubApi Object for Organization
    /// </summary>
    [DataContract(Name = "Organization")] 
    public class OrganizationPubApi
    {
        /// <summary>
        /// Id of Organization
        /// </summary>
        [JsonProperty("Id"), DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Id of the Parent Organization
        /// </summary>
        [JsonProperty("ParentId"), DataMember]
        public Guid ParentId { get; set; }

        /// <summary>
        /// The Organization number.
        /// </summary>
        [JsonProperty("ExternalKey"), DataMember(Name = "ExternalKey")]
        public string OrganizationNr { get; set; }

        /// <summary>
        /// The Organization name
        /// </summary>
        [JsonProperty("Name"), DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Has no JsonProperty, so Json.NET uses the property name Email, matching the
        /// data-contract name.
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        [JsonProperty("Country"), DataMember]
        public string Country { get; set; }

        [JsonProperty("City"), DataMember]
        public string City { get; set; }

        [JsonProperty("Street"), DataMember]
        public string Street { get; set; }

        /// <summary>
        /// Sent and received as Zip under both serializers, not ZipCode.
        /// </summary>
        [JsonProperty("Zip"), DataMember(Name = "Zip")]
        public string ZipCode { get; set; }

        [JsonProperty("Url"), DataMember]
        public string Url { get; set; }

        [JsonProperty("FormattedAddress"), DataMember]
        public string FormattedAddress { get; set; }

        [JsonProperty("Type"), DataMember]
        public string Type { get; set; }

        [JsonProperty("Members"), DataMember]
        public List<MemberPuplicApi> Members { get; set; }

        [JsonProperty("Hidden"), DataMember]
        public bool Hidden { get; set; }

        [JsonProperty("Properties"), DataMember]
        public Dictionary<string, string> Properties { get; set; }

        public virtual Organization ToDomainObjectPubApi()
        {
            var organizationNr = 0;
            // A failed parse leaves 0: null, empty, A12 or a number above int.MaxValue such as
            // 99999999999 all become OrganizationNr 0.
            int.TryParse(OrganizationNr, out organizationNr);
            // The three outputs fill Street, Housenumber and AdditionalHouseInformation; the
            // unsplit Street text itself is not copied.
            StringHelper.TrySplitStreet(Street, out var street, out var housenumber, out var tail);
            // Type falls back to Client when empty; otherwise Enum.Parse is case-sensitive and
            // throws ArgumentException for an unknown name, while a numeric string such as 7 is
            // accepted as that value. Properties is the same dictionary instance, not a copy, and
            // a null Members list becomes an empty one.
            return new Organization
            {
                OrganizationId = Id,
                ParentId = ParentId,
                OrganizationNr = organizationNr,
                Name = string.IsNullOrEmpty(Name) ? string.Empty : Name,
                Email = string.IsNullOrEmpty(Email) ? string.Empty : Email,
                Country = string.IsNullOrEmpty(Country) ? string.Empty : Country,
                City = string.IsNullOrEmpty(City) ? string.Empty : City,
                Street = street,
                Housenumber = housenumber,
                AdditionalHouseInformation = tail,
                ZipCode = string.IsNullOrEmpty(ZipCode) ? string.Empty : ZipCode,
                Url = string.IsNullOrEmpty(Url) ? string.Empty : Url,
                FormattedAddress = string.IsNullOrEmpty(FormattedAddress) ? string.Empty : FormattedAddress,
                Type = string.IsNullOrEmpty(Type) ? OrganizationType.Client : (OrganizationType)Enum.Parse(typeof(OrganizationType), Type),
                Hidden = Hidden,
                Properties = Properties,
                Members = Members == null
                    ? new List<Member>()
                    : Members.Select(m => m.ToDomainObject()).ToList()
            };
        }
    }
}
