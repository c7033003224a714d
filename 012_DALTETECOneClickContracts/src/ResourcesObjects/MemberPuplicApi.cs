using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DALTETEC.OneClick.Contracts.BuisnessObjects;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    /// <summary>
    /// A member as the public API sends it inside an organization.
    /// </summary>
    [DataContract]
    public class MemberPuplicApi
    {
        [JsonProperty("Id"), DataMember(Name = "Id")]
        public Guid MemberId { get; set; }

        [JsonProperty("OrganizationId"), DataMember]
        public Guid OrganizationId { get; set; }

        [JsonProperty("MemberNr"), DataMember]
        public int MemberNr { get; set; }

        [JsonProperty("LoginName"), DataMember]
        public string LoginName { get; set; }

        [JsonProperty("Title"), DataMember]
        public string Title { get; set; }

        [JsonProperty("Name1"), DataMember]
        public string Name1 { get; set; }

        [JsonProperty("Name2"), DataMember]
        public string Name2 { get; set; }

        [JsonProperty("Email"), DataMember]
        public string Email { get; set; }

        [JsonProperty("Country"), DataMember]
        public string Country { get; set; }

        [JsonProperty("City"), DataMember]
        public string City { get; set; }

        [JsonProperty("Street"), DataMember]
        public string Street { get; set; }

        [JsonProperty("Zip"), DataMember(Name = "Zip")]
        public string ZipCode { get; set; }

        [JsonProperty("FormattedAddress"), DataMember]
        public string FormattedAddress { get; set; }

        [JsonProperty("Type"), DataMember]
        public string Type { get; set; }

        /// <summary>
        /// Like OrganizationPubApi: empty strings become string.Empty, an empty Type is Default.
        /// </summary>
        public Member ToDomainObject()
        {
            StringHelper.TrySplitStreet(Street, out var street, out var housenumber, out var tail);
            return new Member
            {
                MemberId = MemberId,
                OrganizationId = OrganizationId,
                MemberNr = MemberNr,
                LoginName = string.IsNullOrWhiteSpace(LoginName) ? string.Empty : LoginName.Trim(),
                Title = Title ?? string.Empty,
                Name1 = Name1 ?? string.Empty,
                Name2 = Name2 ?? string.Empty,
                Email = Email ?? string.Empty,
                Country = Country ?? string.Empty,
                City = City ?? string.Empty,
                Street = street,
                Housenumber = housenumber,
                AdditionalHouseInformation = tail,
                ZipCode = ZipCode ?? string.Empty,
                FormattedAddress = FormattedAddress ?? string.Empty,
                Type = string.IsNullOrEmpty(Type) ? MemberType.Default : (MemberType)Enum.Parse(typeof(MemberType), Type)
            };
        }
    }
}
