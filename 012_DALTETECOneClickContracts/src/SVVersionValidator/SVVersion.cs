/*
 * One Version element, with its number in nr and its validity window in ab and bis. A missing bis
 * leaves EndDate at DateTime.MinValue, which the validator treats as open-ended.
 */
using System;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.SVVersionValidator
{
    public class SVVersion
    {
        [XmlAttribute("nr")]
        public int VersionNr { get; set; }

        [XmlAttribute("ab")]
        public DateTime StartDate { get; set; }

        [XmlAttribute("bis")]
        public DateTime EndDate { get; set; }
    }
}
