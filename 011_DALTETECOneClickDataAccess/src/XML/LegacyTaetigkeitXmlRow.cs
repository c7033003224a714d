/*
 * One ROW element read by the XML deserializer; its NeueTTSNr and Bezeichnung attributes fill Id
 * and Bezeichnung.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.DataAccess.XML
{
    [XmlRoot("ROW")]
    public sealed class LegacyTaetigkeitXmlRow
    {
        [XmlAttribute("NeueTTSNr")]
        public long Id { get; set; }

        [XmlAttribute("Bezeichnung")]
        public string Bezeichnung { get; set; }
    }
}
