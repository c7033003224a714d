/*
 * Record variant that keeps its Datensatz element as a raw XmlNode, so the nested XML is kept as a
 * node rather than turned into text.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
    public abstract class SVNodeRecord : Record
    {
        [XmlElement("BBNRAB")]
        public string BBNRAB { get; set; }
        
        [XmlElement("DTNR")]
        public string DTNR { get; set; }
        
        [XmlElement("Datensatz")]
        public System.Xml.XmlNode DataNode { get; set; }
    }
}
