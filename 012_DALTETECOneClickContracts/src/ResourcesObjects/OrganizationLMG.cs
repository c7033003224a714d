/*
 * Models an organization and its user members as XML attributes and elements, and turns the
 * organization into an XML stream. ToXmlStream first rebuilds the formatted address of the
 * organization and of each member, then wraps the organization in a SocialNetwork root and
 * serializes that with XmlSerializer. XmlSerializer finds the ShouldSerialize methods by name, and
 * they drop string attributes that are null or empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Enums;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    /// <summary>
    ///     Represents a New LMG Organization
    /// </summary>
    public class OrganizationLMG : LmgResource
    {
        /// <summary>
        ///     Represents an LMG Resource
        /// </summary>
        public OrganizationLMG()
            : this(LmgOperation.None)
        {
        }

        /// <summary>
        ///     Represents an LMG Resource
        /// </summary>
        /// <param name="operation"></param>
        public OrganizationLMG(LmgOperation operation)
            : base(operation)
        {
        }

        /// <summary>
        /// Organization Id
        /// </summary>
        [XmlAttribute("id")]
        public string OrganizationId { get; set; }

        /// <summary>
        /// Excluded from the XML, so the parent link is not written.
        /// </summary>
        [XmlIgnore]
        public Guid ParentId { get; set; }

        /// <summary>
        /// ExternalKey
        /// </summary>
        [XmlAttribute("externalKey")]
        public string OrganizationNr { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Mirrors Name on output; the empty setter is what makes XmlSerializer write it, since it
        /// skips get-only properties, and any assigned value, including a parsed shortName
        /// attribute, is discarded.
        /// </summary>
        [XmlAttribute("shortName")]
        public string ShortName
        {
            get => Name;
            set { }
        }

        [XmlAttribute("email")]
        public string Email { get; set; }

        [XmlAttribute("country")]
        public string Country { get; set; }

        [XmlAttribute("city")]
        public string City { get; set; }

        [XmlAttribute("street")]
        public string Street { get; set; }

        [XmlAttribute("zip")]
        public string ZipCode { get; set; }

        [XmlAttribute("uri")]
        public string Url { get; set; }

        [XmlAttribute("address")]
        public string FormattedAddress { get; set; }

        [XmlAttribute("type")]
        public string OrganizationType { get; set; }

        /// <summary>
        /// Has no ShouldSerialize method, so hidden is always written, as false when unset.
        /// </summary>
        [XmlAttribute("hidden")]
        public bool Hidden { get; set; }

        [XmlElement("user")]
        public List<MemberLmg> Members { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerialize plus the property name before writing it; each of
        /// these returns false for null or empty so the attribute is omitted.
        /// </summary>
        public bool ShouldSerializeOrganizationNr()
        { return !string.IsNullOrEmpty(OrganizationNr); }

        public bool ShouldSerializeName()
        { return !string.IsNullOrEmpty(Name); }

        public bool ShouldSerializeShortName()
        { return !string.IsNullOrEmpty(ShortName); }

        public bool ShouldSerializeEmail()
        { return !string.IsNullOrEmpty(Email); }

        public bool ShouldSerializeCountry()
        { return !string.IsNullOrEmpty(Country); }

        public bool ShouldSerializeCity()
        { return !string.IsNullOrEmpty(City); }

        public bool ShouldSerializeStreet()
        { return !string.IsNullOrEmpty(Street); }

        public bool ShouldSerializeZipCode()
        { return !string.IsNullOrEmpty(ZipCode); }

        public bool ShouldSerializeUrl()
        { return !string.IsNullOrEmpty(Url); }

        public bool ShouldSerializeFormattedAddress()
        { return !string.IsNullOrEmpty(FormattedAddress); }

        public bool ShouldSerializeOrganizationType()
        { return !string.IsNullOrEmpty(OrganizationType); }
        
        /// <summary>
        /// Members must be set (an empty list is fine) before calling, because it is enumerated
        /// without a null check; the returned stream belongs to the caller.
        /// </summary>
        public Stream ToXmlStream()
        {
            //Must be done to generate correct formattedAdress, this is expected in XML 
            UpdateFormatedAddress();

            foreach (var member in Members)
            {
                member.UpdateFormattedAddress();
            }

            var socialNetwork = new SocialNetwork();
            socialNetwork.Organizations.Add(this);

            //Construct Stream
            var xmlSerializer = new XmlSerializer(typeof(SocialNetwork));
            var memoryStream = new MemoryStream();
            xmlSerializer.Serialize(memoryStream, socialNetwork);
            // Rewinds the stream so the caller reads the XML from its first byte rather than from
            // the end.
            memoryStream.Position = 0;

            return memoryStream;
        }

        private void UpdateFormatedAddress()
        {
            // Needs Street, Name and at least one of City or ZipCode; otherwise FormattedAddress
            // keeps whatever value it already had.
            if (!string.IsNullOrEmpty(Street) && !string.IsNullOrEmpty(Name) && (!string.IsNullOrEmpty(City) || !string.IsNullOrEmpty(ZipCode)))
            {
                var formattedAddress = new StringBuilder();
                formattedAddress.AppendLine(Name ?? "");
                formattedAddress.AppendLine(Street ?? "");
                // Example: Name Acme, Street Main 1, ZipCode 1234 and City Town give the lines
                // Acme, Main 1 and 1234 Town, each ending in Environment.NewLine; with no ZipCode
                // the last line is a space then Town.
                formattedAddress.AppendLine(ZipCode + " " + City);

                FormattedAddress = formattedAddress.ToString();
            }
        }
    }

}
