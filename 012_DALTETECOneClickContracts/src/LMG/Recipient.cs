/*
 * Maps a Recipient element: MemberId and OrganizationId are attributes, the element's text becomes
 * Name, and all three stay plain strings.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot(ElementName = "Recipient")]
    public class Recipient
    {
        [XmlAttribute(AttributeName = "MemberId")]
        public string MemberId { get; set; }

        [XmlAttribute(AttributeName = "OrganizationId")]
        public string OrganizationId { get; set; }

        [XmlText]
        public string Name { get; set; }
    }
}
