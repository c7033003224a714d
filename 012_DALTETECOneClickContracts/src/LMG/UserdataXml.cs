/*
 * Maps a userdataxml message and adds two helpers. Parse picks the resource class from the root
 * element's name, and GetMessageSubType converts the raw messagesubtype text on each call.
 */
using System;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Enums;
using Daltetec.OneClick.Contracts.Extensions;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot("userdataxml")]
    public class UserdataXml
    {
        /// <summary>
        /// This property has no XmlElement attribute, so it maps to an element named
        /// PersonalfragebogenID.
        /// </summary>
        public Guid PersonalfragebogenID { get; set; }

        public GenericMessageSubType GetMessageSubType()
        {
            return EnumStringValueHelper.GetEnumValue<GenericMessageSubType>(MessageSubType);
        }

        /// <summary>
        /// Reads either root form, "userdataxml" or "UserDataXml", through its resource class.
        /// </summary>
        public static UserdataXml Parse(string xml)
        {
            // The XML is parsed here only to read the root's local name, compared case-sensitively
            // with the namespace ignored. Any other root goes to the default resource, and
            // malformed XML throws at this point.
            if (System.Xml.Linq.XElement.Parse(xml).Name.LocalName == "UserDataXml")
                return PuZ.GenericXmlSerializer.DeserializeByString<UserdataXmlSDNResource>(xml);
            return PuZ.GenericXmlSerializer.DeserializeByString<UserdataXmlDefaultResource>(xml);
        }

        [XmlElement("id")]
        public Guid Id { get; set; }

        [XmlElement("operation")]
        public LmgOperation Operation { get; set; }

        [XmlElement("organizationid")]
        public Guid OrganizationId { get; set; }

        [XmlElement("messagesubtype")]
        public string MessageSubType { get; set; }

        /// <summary>
        /// Description is read from the subject element.
        /// </summary>
        [XmlElement("subject")]
        public string Description { get; set; }

        [XmlElement("createdon")]
        public DateTime CreationDate { get; set; }

        [XmlElement("sofortmeldungid")]
        public Guid SofortmeldungID { get; set; }
    }
}
