using System.Xml.Serialization;

namespace DALTETEC.OneClick.DataAccess.XML
{
    /// <summary>
    /// XML-Row in der die erzeugte XML Datei von Legacy Tätigkeiten deserialisiert wird
    /// </summary>
    [XmlRoot("ROW")]
    public sealed class LegacyTaetigkeitXmlRow
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        [XmlAttribute("NeueTTSNr")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the bezeichnung.
        /// </summary>
        [XmlAttribute("Bezeichnung")]
        public string Bezeichnung { get; set; }
    }
}
