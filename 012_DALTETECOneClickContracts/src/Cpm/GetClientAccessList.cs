/*
 * Models client uuids, each with an access flag, as XML for XmlSerializer, with entries written as
 * repeated ClientAccessList elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.Cpm
{
    [XmlRoot(ElementName = "ClientAccessList")]
    public class ContractsClientAccessList
    {
        [XmlElement(ElementName = "Uuid")]
        public string Uuid { get; set; }

        /// <summary>
        /// The element name is lowercase hasAccess, unlike the property.
        /// </summary>
        [XmlElement(ElementName = "hasAccess")]
        public bool HasAccess { get; set; }
    }

    [XmlRoot(ElementName = "ClientAccessLists")]
    public class ContractsClientAccessLists
    {
        /// <summary>
        /// The list starts empty so entries can be added directly.
        /// </summary>
        public ContractsClientAccessLists()
        {
            this.ClientAccessList = new List<ContractsClientAccessList>();
        }

        [XmlElement(ElementName = "ClientAccessList")]
        public List<ContractsClientAccessList> ClientAccessList { get; set; }
    }
}
