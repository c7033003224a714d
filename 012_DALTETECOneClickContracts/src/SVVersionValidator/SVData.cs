/*
 * XML element for one named data record: its name attribute plus every repeated Version child
 * element, collected in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.SVVersionValidator
{
    public class SVData
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("Version")]
        public List<SVVersion> Versions { get; set; }
    }
}
