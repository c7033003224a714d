/*
 * Maps an XML query document to objects for XmlSerializer. A root element in a fixed namespace
 * holds one Abfrage, which names a Mandant and an Arbeitnehmer by ID and number and carries
 * sickness dates, a notification flag and a reason code.
 */
using System;
using System.Xml.Serialization;
namespace DALTETEC.OneClick.Contracts.LMG.EAU
{
    [XmlRoot(ElementName = "eAU_Abfragen", Namespace = "https://telrovo.com/eAU")]
    public class EauAbfrage
    {
        [XmlElement(ElementName = "Abfrage")]
        public Abfrage Abfrage { get; set; }
        /// <summary>
        /// Read and written as an XML attribute, so its text must parse as a number such as 1.0 or
        /// deserialization fails.
        /// </summary>
        [XmlAttribute(AttributeName = "Version")]
        public double Version { get; set; }
        [XmlAttribute(AttributeName = "xmlns")]
        public string Xmlns { get; set; }
        /// <summary>
        /// Collects any bare text placed directly inside the root element.
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }

    [XmlRoot(ElementName = "Abfrage")]
    public class Abfrage
    {
        [XmlElement(ElementName = "ID")]
        public string ID { get; set; }
        [XmlElement(ElementName = "Mandant")]
        public Mandant Mandant { get; set; }
        [XmlElement(ElementName = "Arbeitnehmer")]
        public Arbeitnehmer Arbeitnehmer { get; set; }
        /// <summary>
        /// These DateTime values can't be null, so a missing element leaves DateTime.MinValue, and
        /// the element text must be an XML date-time.
        /// </summary>
        [XmlElement(ElementName = "Krankmeldung_ab")]
        public DateTime KrankmeldungAb { get; set; }
        [XmlElement(ElementName = "Krankmeldung_Voraussichtlich_Bis")]
        public DateTime KrankmeldungVoraussichtlichBis { get; set; }
        [XmlElement(ElementName = "Arztbesuch_am")]
        public DateTime ArztbesuchAm { get; set; }
        [XmlElement(ElementName = "Mitteilung_AN_erfolgt")]
        public bool MitteilungANErfolgt { get; set; }
        /// <summary>
        /// A raw integer code, not an enum, so any number in the document is accepted as it stands.
        /// </summary>
        [XmlElement(ElementName = "AU_Grund")]
        public int AUGrund { get; set; }
    }

    [XmlRoot(ElementName = "Mandant")]
    public class Mandant
    {
        [XmlElement(ElementName = "ID")]
        public string ID { get; set; }
        [XmlElement(ElementName = "Nummer")]
        public int Nummer { get; set; }
    }

    [XmlRoot(ElementName = "Arbeitnehmer")]
    public class Arbeitnehmer
    {
        [XmlElement(ElementName = "ID")]
        public string ID { get; set; }
        [XmlElement(ElementName = "Nummer")]
        public int Nummer { get; set; }
    }
}
