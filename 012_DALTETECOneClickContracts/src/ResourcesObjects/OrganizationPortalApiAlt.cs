using DALTETEC.OneClick.Contracts.BuisnessObjects;
using DALTETEC.OneClick.Contracts.Helper;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using DALTETEC.OneClick.Contracts.BuisnessObjects;
    using DALTETEC.OneClick.Contracts.Helper;
    using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

    /// <summary>
    /// Organization for PortalApi (alternative)
    /// </summary>
    [DataContract(Name = "Organization")]
    public sealed class OrganizationPortalApiAlt
    {
        /// <summary>
        /// Gets or sets the organization identifier.
        /// </summary>
        /// <value>
        /// The organization identifier.
        /// </value>
        [DataMember]
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// Gets or sets the parent identifier.
        /// </summary>
        /// <value>
        /// The parent identifier.
        /// </value>
        [DataMember]
        public Guid ParentId { get; set; }

        /// <summary>
        /// Gets or sets the organization nr.
        /// </summary>
        /// <value>
        /// The organization nr.
        /// </value>
        [DataMember(Name = "ExternalKey")]
        public string OrganizationNr { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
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
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        [DataMember]
        public string Url { get; set; }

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
        public string OrganizationType { get; set; }

        /// <summary>
        /// Properties
        /// </summary>
        [DataMember]
        public SerializableKeyValuePairList Properties { get; set; }

        /// <summary>
        /// Members
        /// </summary>
        [DataMember]
        public List<MemberPortalApiAlt> Members { get; set; }

        /// <summary>
        /// To the domain object.
        /// </summary>
        /// <returns>Organization</returns>
        public Organization ToDomainObject()
        {
            // A key that is not a whole number leaves orgNr at 0; the raw key is still kept in
            // OrganizationExternelKey. For example "00123" gives 123, and "A-12" gives 0.
            Int32.TryParse(OrganizationNr, out var orgNr);

            // Filled by TrySplitStreet below and copied into the domain object as they stand.
            string street;
            long housenumber;
            string addhouseinfo;

            // Street is split into street, house number and extra house information instead of
            // being copied as it is.
            StringHelper.TrySplitStreet(this.Street, out street, out housenumber, out addhouseinfo);

            // Members are not carried over by this conversion, so the Members list is never read
            // here.
            return new Organization
            {
                OrganizationId = this.OrganizationId,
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
                Type = string.IsNullOrEmpty(this.OrganizationType) ? ResourcesObjects.Enums.OrganizationType.Client : (ResourcesObjects.Enums.OrganizationType)Enum.Parse(typeof(ResourcesObjects.Enums.OrganizationType), this.OrganizationType),
                Properties = (Dictionary<string, string>)this.Properties
            };
        }
    }
}
