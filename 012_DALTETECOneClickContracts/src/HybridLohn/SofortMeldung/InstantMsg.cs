/*
 * Root object for the XML Schnittstelle element in the schema namespace. It nests Anwendung and
 * Kunde below a Version and an Erzeugungsdatum.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.HybridLohn.SofortMeldung
{
    [XmlRoot(ElementName = "Schnittstelle", Namespace = "http://www.telrovo.com/clearing/schnittstelle/XMLSchema")]
    public class InstantMsg
    {
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
        /// <summary>
        /// Typed as object, so XmlSerializer writes it with an xsi:type attribute. On reading, it
        /// yields a value of that type, or an XmlNode array when no type is given.
        /// </summary>
        [XmlElement(ElementName = "Erzeugungsdatum")]
        public object Erzeugungsdatum { get; set; }
        [XmlElement(ElementName = "Anwendung")]
        public Anwendung Anwendung { get; set; }
        [XmlElement(ElementName = "Kunde")]
        public Kunde Kunde { get; set; }
        [XmlAttribute(AttributeName = "ns2")]
        public string Ns2 { get; set; }
        /// <summary>
        /// Collects any loose text that sits directly inside the root element.
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }
}
