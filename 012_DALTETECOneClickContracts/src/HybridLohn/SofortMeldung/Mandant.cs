/*
 * XML Mandant element with ID, an int Mandantennummer, Bezeichnung and one Arbeitnehmer.
 * Arbeitnehmer is a single object rather than a list, so this shape holds one Arbeitnehmer per
 * Mandant.
 */
using Daltetec.Lohn.Crosscutting.Logging;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.HybridLohn.SofortMeldung
{
    [XmlRoot(ElementName = "Mandant")]
    [XmlType(TypeName = "Mandant", Namespace = "http://www.telrovo.com/clearing/schnittstelle/XMLSchema")]
    public class Mandant
    {
        [XmlElement(ElementName = "ID")]
        public string ID { get; set; }
        [XmlElement(ElementName = "Mandantennummer")]
        public int Mandantennummer { get; set; }
        [XmlElement(ElementName = "Bezeichnung")]
        public string Bezeichnung { get; set; }
        [XmlElement(ElementName = "Arbeitnehmer")]
        public Arbeitnehmer Arbeitnehmer { get; set; }
    }

}
