using DALTETEC.OneClick.Contracts.BuisnessObjects;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using System;
using System.Runtime.Serialization;
namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using DALTETEC.OneClick.Contracts.BuisnessObjects;
    using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

    /// <summary>
    /// Organization for PortalApi
    /// </summary>
    [DataContract(Name = "Organization")]
    public class OrganizationPortalApi
    {
        /// <summary>
        /// Gets or sets the organization identifier.
        /// </summary>
        /// <value>
        /// The organization identifier.
        /// </value>
        [JsonProperty("Id")]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent identifier.
        /// </summary>
        /// <value>
        /// The parent identifier.
        /// </value>
        [JsonProperty("ParentId")]
        [DataMember]
        public Guid ParentId { get; set; }

        /// <summary>
        /// Gets or sets the organization nr.
        /// </summary>
        /// <value>
        /// The organization nr.
        /// </value>
        [JsonProperty("ExternalKey")]
        [DataMember(Name = "ExternalKey")]
        public string OrganizationNr { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [JsonProperty("Name")]
        [DataMember]
        public string Name { get; set; }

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
        [JsonProperty("Country")]
        [DataMember]
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        [JsonProperty("City")]
        [DataMember]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        /// <value>
        /// The street.
        /// </value>
        [JsonProperty("Street")]
        [DataMember]
        public string Street { get; set; }

        /// <summary>
        /// Gets or sets the zip code.
        /// </summary>
        /// <value>
        /// The zip code.
        /// </value>
        [JsonProperty("Zip")]
        [DataMember(Name = "Zip")]
        public string ZipCode { get; set; }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        [JsonProperty("Url")]
        [DataMember]
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the formatted address.
        /// </summary>
        /// <value>
        /// The formatted address.
        /// </value>
        [JsonProperty("FormattedAddress")]
        [DataMember]
        public string FormattedAddress { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [JsonProperty("Type")]
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// Members
        /// </summary>
        [JsonProperty("Members")]
        [DataMember]
        public List<MemberPortalApiAlt> Members { get; set; }

        /// <summary>
        /// Hidden
        /// </summary>
        [JsonProperty("Hidden")]
        [DataMember]
        public bool Hidden { get; set; }

        /// <summary>
        /// Properties
        /// </summary>
        [JsonProperty("Properties")]
        [DataMember]
        public Dictionary<string, string> Properties { get; set; }

        /// <summary>
        /// To the domain object.
        /// </summary>
        /// <returns></returns>
        public Organization ToDomainObject()
        {
            // A key that is not numeric gives OrganizationNr 0, while the raw text is kept in
            // OrganizationExternelKey; for example "0042" gives 42.
            Int32.TryParse(OrganizationNr, out var orgNr);

            // The street text is split so the domain object gets street, house number and extra
            // house information as separate fields.
            StringHelper.TrySplitStreet(this.Street, out var street, out long housenumber, out var addhouseinfo);


            // Text fields that are null or empty become String.Empty, so later code needs no null
            // checks for them.
            return new Organization
            {
                OrganizationId = this.Id,
                ParentId = this.ParentId,
                OrganizationNr = orgNr,
                OrganizationExternelKey = this.OrganizationNr,
                Name = string.IsNullOrEmpty(this.Name) ? String.Empty : this.Name,
                Email = string.IsNullOrEmpty(this.Email) ? String.Empty : this.Email,
                Country = string.IsNullOrEmpty(this.Country) ? String.Empty : this.Country,
                City = string.IsNullOrEmpty(this.City) ? String.Empty : this.City,
                Street = street,
                Housenumber = housenumber,
                AdditionalHouseInformation = addhouseinfo,
                ZipCode = string.IsNullOrEmpty(this.ZipCode) ? String.Empty : this.ZipCode,
                Url = string.IsNullOrEmpty(this.Url) ? String.Empty : this.Url,
                FormattedAddress = string.IsNullOrEmpty(this.FormattedAddress) ? String.Empty : this.FormattedAddress,
                Type = string.IsNullOrEmpty(this.Type) ? ResourcesObjects.Enums.OrganizationType.Client : (OrganizationType)Enum.Parse(typeof(OrganizationType), Type),
                Hidden = this.Hidden,
                Properties = this.Properties,
                Members = this.Members == null
                        ? new List<Member>()
                        : this.Members.Select(m => m.ToDomainObject()).ToList()
            };
        }

        public virtual Organization ToDomainObjectPubApi()
        {
            // A key that is not numeric leaves OrganizationNr at 0; the raw key goes to
            // OrganizationExternelKey.
            Int32.TryParse(OrganizationNr, out var orgNr);

            StringHelper.TrySplitStreet(this.Street, out var street, out long housenumber, out var addhouseinfo);


            return new Organization
            {
                OrganizationId = this.Id,
                ParentId = this.ParentId,
                OrganizationNr = orgNr,
                OrganizationExternelKey = this.OrganizationNr,
                Name = string.IsNullOrEmpty(this.Name) ? String.Empty : this.Name,
                Email = string.IsNullOrEmpty(this.Email) ? String.Empty : this.Email,
                Country = string.IsNullOrEmpty(this.Country) ? String.Empty : this.Country,
                City = string.IsNullOrEmpty(this.City) ? String.Empty : this.City,
                Street = street,
                Housenumber = housenumber,
                AdditionalHouseInformation = addhouseinfo,
                ZipCode = string.IsNullOrEmpty(this.ZipCode) ? String.Empty : this.ZipCode,
                Url = string.IsNullOrEmpty(this.Url) ? String.Empty : this.Url,
                FormattedAddress = string.IsNullOrEmpty(this.FormattedAddress) ? String.Empty : this.FormattedAddress,
                Type = string.IsNullOrEmpty(this.Type) ? ResourcesObjects.Enums.OrganizationType.Client : (OrganizationType)Enum.Parse(typeof(OrganizationType), Type),
                Hidden = this.Hidden,
                Properties = this.Properties,
                Members = this.Members == null
                        ? new List<Member>()
                        : this.Members.Select(m => m.ToDomainObject()).ToList()
            };
        }
    }
}
