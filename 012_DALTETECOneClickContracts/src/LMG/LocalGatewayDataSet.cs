/*
 * Root wrapper holding a single ClientConfiguration. XmlSerializer accepts the root only in its
 * declared namespace, so an unqualified root fails to deserialize.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot(ElementName = "LocalGatewayDataSet", Namespace = "http://tempuri.org/LocalGatewayDataSet.xsd")]
    public class LocalGatewayDataSet
    {
        [XmlElement(ElementName = "ClientConfiguration")]
        public ClientConfiguration ClientConfiguration { get; set; }

        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
    }
}
