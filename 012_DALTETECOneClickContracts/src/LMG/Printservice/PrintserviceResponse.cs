/*
 * XmlSerializer shape of a print-service reply: job id, processing time, numeric status and
 * optional status text, all bound to one fixed XML namespace that incoming documents must use.
 */
using System;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG.Printservice
{
    [XmlRoot("PrintServiceResponse",
        Namespace = "http://contracts.dorrinex.de/MessageGateway")]
    public class PrintserviceResponse
    {
        [XmlElement("JobId")]
        public Guid JobId { get; set; }

        [XmlElement("ProcessedOn")]
        public DateTime ProcessedOn { get; set; }

        [XmlElement("Status")]
        public int Status { get; set; }

        [XmlElement("StatusText", IsNullable = true)]
        public string StatusText { get; set; }
    }
}
