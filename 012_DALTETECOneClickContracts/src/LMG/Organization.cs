/*
 * Maps an organization element: its id and mode attributes become Id and LmgOperation, and its
 * repeated user children, with no wrapper element, fill the User list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot(ElementName = "organization")]
    public class Organization
    {
        [XmlElement(ElementName = "user")]
        public List<User> User { get; set; }

        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [XmlAttribute(AttributeName = "mode")]
        public string LmgOperation { get; set; }
    }
}
