/*
 * Maps a Property element: its Name attribute gives Name, and its text content gives Value.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot(ElementName = "Property")]
    public class Property
    {
        [XmlText]
        public string Value { get; set; }
        [XmlAttribute(AttributeName = "Name")]
        public string Name { get; set; }
    }
}
