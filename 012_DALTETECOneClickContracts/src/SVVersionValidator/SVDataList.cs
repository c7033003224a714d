/*
 * Root of the version file: a Datensaetze element whose Datensatz children become the Items list,
 * in order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.SVVersionValidator
{
    [XmlRoot("Datensaetze")]
    public class SVDataList
    {
        [XmlElement("Datensatz")]
        public List<SVData> Items { get; set; }
    }
}
