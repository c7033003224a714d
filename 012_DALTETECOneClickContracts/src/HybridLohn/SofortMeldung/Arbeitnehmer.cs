/*
 * XML shape of one Arbeitnehmer element in the schema namespace given on its XmlType. It carries
 * ArbeitnehmerID, Arbeitnehmernummer, EmploymentPeriod and a list of DSME entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.HybridLohn.SofortMeldung
{
    [XmlRoot(ElementName = "Arbeitnehmer")]
    [XmlType(TypeName = "Arbeitnehmer", Namespace = "http://www.telrovo.com/clearing/schnittstelle/XMLSchema")]
    public class Arbeitnehmer
    {
        [XmlElement(ElementName = "ArbeitnehmerID")]
        public string ArbeitnehmerID { get; set; }
        [XmlElement(ElementName = "Arbeitnehmernummer")]
        public int Arbeitnehmernummer { get; set; }
        [XmlElement(ElementName = "EmploymentPeriod")]
        public string EmploymentPeriod { get; set; }
        /// <summary>
        /// Because the list carries an XmlElement attribute, each DSME item is written as a
        /// repeated sibling element with no wrapping container.
        /// </summary>
        [XmlElement(ElementName = "DSME", Namespace = "http://www.telrovo.com/clearing/schnittstelle/XMLSchema")]
        public List<DSME> DSME { get; set; }
    }
}
