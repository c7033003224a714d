/*
 * XML Kunde element holding Kundennummer and Bezeichnung as strings, plus one nested Mandant
 * element.
 */
using Daltetec.Lohn.Crosscutting.Logging;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.HybridLohn.SofortMeldung
{
    [XmlRoot(ElementName = "Kunde")]
    [XmlType(TypeName = "Kunde", Namespace = "http://www.telrovo.com/clearing/schnittstelle/XMLSchema")]
    public class Kunde
    {
        [XmlElement(ElementName = "Kundennummer")]
        public string Kundennummer { get; set; }
        [XmlElement(ElementName = "Bezeichnung")]
        public string Bezeichnung { get; set; }
        [XmlElement(ElementName = "Mandant")]
        public Mandant Mandant { get; set; }
    }

}
