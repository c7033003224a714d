/*
 * Maps a print service response in the declared namespace; the text of JobId, ProcessedOn and
 * Status must parse as a Guid, an xs:dateTime and an integer.
 */
using System;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG.Printservice
{
    [XmlRoot("PrintServiceResponse", Namespace = "http://contracts.vendor.example/MessageGateway")]
    public class PrintserviceResponse
    {
        [XmlElement("JobId")] public Guid JobId { get; set; }

        [XmlElement("ProcessedOn")] public DateTime ProcessedOn { get; set; }

        [XmlElement("Status")] public int Status { get; set; }

        /// <summary>
        /// A null value is written as an xsi:nil element rather than left out.
        /// </summary>
        [XmlElement("StatusText", IsNullable = true)]
        public string StatusText { get; set; }
    }
}
