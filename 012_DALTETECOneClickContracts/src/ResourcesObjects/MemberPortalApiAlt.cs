using Newtonsoft.Json;
using DALTETEC.OneClick.Contracts.BuisnessObjects;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using System;
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    using System;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using DALTETEC.OneClick.Contracts.BuisnessObjects;
    using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

    [DataContract(Name = "Member")]
    public sealed class MemberPortalApiAlt
    {
        /// <summary>
        /// JSON reads this from "Id", while the data contract keeps the member name MemberId.
        /// </summary>
        [JsonProperty("Id")]
        [DataMember]
        public Guid MemberId { get; set; }

        /// <summary>
        /// Oganisation Id
        /// </summary>
        /// <value>
        /// The organization identifier.
        /// </value>
        [JsonProperty("OrganizationId")]
        [DataMember]
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// Gets or sets the member nr.
        /// </summary>
        /// <value>
        /// The member nr.
        /// </value>
        [DataMember(Name = "ExternalKey")]
        public int MemberNr { get; set; }

        /// <summary>
        /// Gets or sets the name of the login.
        /// </summary>
        /// <value>
        /// The name of the login.
        /// </value>
        [DataMember]
        public string LoginName { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the name1.
        /// </summary>
        /// <value>
        /// The name1.
        /// </value>
        [DataMember]
        public string Name1 { get; set; }

        /// <summary>
        /// Gets or sets the name2.
        /// </summary>
        /// <value>
        /// The name2.
        /// </value>
        [DataMember]
        public string Name2 { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>
        /// The email.
        /// </value>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>
        /// The country.
        /// </value>
        [DataMember]
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        [DataMember]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        /// <value>
        /// The street.
        /// </value>
        [DataMember]
        public string Street { get; set; }

        /// <summary>
        /// Gets or sets the zip code.
        /// </summary>
        /// <value>
        /// The zip code.
        /// </value>
        [DataMember(Name = "Zip")]
        public string ZipCode { get; set; }

        /// <summary>
        /// Gets or sets the formatted address.
        /// </summary>
        /// <value>
        /// The formatted address.
        /// </value>
        [DataMember]
        public string FormattedAddress { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [DataMember]
        public string MemberType { get; set; }

        /// <summary>
        /// Properties
        /// </summary>
        [DataMember]
        public SerializableKeyValuePairList Properties { get; set; }

        /// <summary>
        /// To the domain object.
        /// </summary>
        /// <returns>Member</returns>
        public Member ToDomainObject()
        {
            // Filled by TrySplitStreet below and copied into the domain object as they stand.
            string street;
            long housenumber;
            string addhouseinfo;

            // The street text is split into street, house number and extra house information, so
            // Member never gets the raw Street value.
            StringHelper.TrySplitStreet(this.Street, out street, out housenumber, out addhouseinfo);

            // Missing text fields become String.Empty, so the domain object holds no null strings
            // for them.
            return new Member
            {
                MemberId = this.MemberId,
                OrganizationId = this.OrganizationId,
                MemberNr = this.MemberNr,
                LoginName = string.IsNullOrWhiteSpace(this.LoginName) ? String.Empty : this.LoginName?.Trim(),
                Title = string.IsNullOrEmpty(this.Title) ? String.Empty : this.Title,
                Name1 = string.IsNullOrEmpty(Name1) ? String.Empty : Name1,
                Name2 = string.IsNullOrEmpty(Name2) ? String.Empty : Name2,
                Email = string.IsNullOrEmpty(Email) ? String.Empty : Email,
                Country = string.IsNullOrEmpty(Country) ? String.Empty : Country,
                City = string.IsNullOrEmpty(City) ? String.Empty : City,
                Street = street,
                Housenumber = housenumber,
                AdditionalHouseInformation = addhouseinfo,
                ZipCode = string.IsNullOrEmpty(ZipCode) ? String.Empty : ZipCode,
                FormattedAddress = string.IsNullOrEmpty(FormattedAddress) ? String.Empty : FormattedAddress,
                Type = this.GetMemberType()
            };
        }


        /// <summary>
        /// Works out the member role: a non-empty MemberType is parsed by its enum name; otherwise
        /// the role follows from the login name.
        /// </summary>
        private MemberType GetMemberType()
        {
            // Enum.Parse is case sensitive here and throws when the text names no MemberType
            // value.
            if (!string.IsNullOrEmpty(this.MemberType))
                return (MemberType)Enum.Parse(typeof(MemberType), this.MemberType);

            // The login name must match exactly and must not be null, since Equals is called on it
            // directly.
            if (LoginName.Equals("Admin")) return ResourcesObjects.Enums.MemberType.client_admin;
            // Any other login name with no MemberType makes the whole conversion fail with an
            // exception.
            if (LoginName.Equals("Mandant")) return ResourcesObjects.Enums.MemberType.client_postmaster;
            else throw new Exception("MemberType wurde vom Portal nicht geliefert.");

        }
    }
}
