/*
 * XML element Anwendung, written in the empty namespace, with Ersteller, Kennzeichen, Version,
 * Prod and Mod as child elements.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.HybridLohn.SofortMeldung
{
    [XmlRoot(ElementName = "Anwendung")]
    [XmlType(TypeName = "Anwendung", Namespace = "")]
    public class Anwendung
    {
        [XmlElement(ElementName = "Ersteller")]
        public string Ersteller { get; set; }
        [XmlElement(ElementName = "Kennzeichen")]
        public int Kennzeichen { get; set; }
        /// <summary>
        /// Version is a double, so XmlSerializer formats it with invariant culture and fails on
        /// element text that is not a valid number.
        /// </summary>
        [XmlElement(ElementName = "Version")]
        public double Version { get; set; }
        [XmlElement(ElementName = "Prod")]
        public int Prod { get; set; }
        [XmlElement(ElementName = "Mod")]
        public string Mod { get; set; }
    }

}
