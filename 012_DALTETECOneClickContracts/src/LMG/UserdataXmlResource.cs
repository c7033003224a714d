/*
 * Holds the fields shared by the XML forms of a user data message, each mapped to a lowercase
 * element name, and converts any such resource to UserdataXml. The derived resource classes choose
 * the root element name and add conversions from UserdataXml back. Because this conversion is
 * declared on the base, code holding only the abstract type can still produce a UserdataXml.
 */
using System;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Enums;
using Daltetec.OneClick.Contracts.Extensions;

namespace DALTETEC.OneClick.Contracts.LMG
{
    /// <summary>
    /// Resource for UserDataXml that can be used for resolving the polymorphisms
    /// </summary>
    public abstract class UserdataXmlResource
    {
        [XmlElement("id")]
        public System.Guid Id { get; set; }
        [XmlElement("operation")]
        public string Operation { get; set; }
        [XmlElement("organizationid")]
        public Guid OrganizationId { get; set; }
        [XmlElement("messagesubtype")]
        public string MessageSubType { get; set; }
        /// <summary>
        /// Description is read from and written to the "subject" element, not an element named
        /// after the property.
        /// </summary>
        [XmlElement("subject")]
        public string Description { get; set; }
        [XmlElement("createdon")]
        public DateTime CreationDate { get; set; }
        [XmlElement("sofortmeldungid")]
        public Guid SofortmeldungID { get; set; }
        /// <summary>
        /// Operation is turned into an LmgOperation through GetEnumValue, and the remaining fields
        /// are copied as they are.
        /// </summary>
        public static implicit operator UserdataXml(UserdataXmlResource input)
        {
            // An unknown or null MessageSubType makes Enum.Parse throw, so the conversion fails
            // before any UserdataXml is built.
            var messageSubType = (GenericMessageSubType)Enum.Parse(typeof(GenericMessageSubType), input.MessageSubType);
            return new UserdataXml
            {
                Id = input.Id,
                Operation = input.Operation.GetEnumValue<LmgOperation>(),
                OrganizationId = input.OrganizationId,
                MessageSubType = input.MessageSubType,
                Description = input.Description,
                CreationDate = input.CreationDate,
                SofortmeldungID = input.SofortmeldungID
            };
        }
    }
}
