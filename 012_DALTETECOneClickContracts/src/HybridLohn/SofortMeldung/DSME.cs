/*
 * One DSME XML record with ID, Status, Verarbeitungskennzeichen, Datensatz and Zeitstempel as
 * child elements.
 */
using System;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.HybridLohn.SofortMeldung
{
    [XmlRoot(ElementName = "DSME")]
    [XmlType(TypeName = "DSME", Namespace = "")]
    public class DSME
    {
        [XmlElement(ElementName = "ID")]
        public string ID { get; set; }
        [XmlElement(ElementName = "Status")]
        public int Status { get; set; }
        [XmlElement(ElementName = "Verarbeitungskennzeichen")]
        public int Verarbeitungskennzeichen { get; set; }
        [XmlElement(ElementName = "Datensatz")]
        public string Datensatz { get; set; }
        /// <summary>
        /// Zeitstempel is a non-nullable DateTime, so XmlSerializer expects an xs:dateTime value
        /// and throws on an empty or malformed element.
        /// </summary>
        [XmlElement(ElementName = "Zeitstempel")]
        public DateTime Zeitstempel { get; set; }
    }

}
