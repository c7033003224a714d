/*
 * Describes one error reply in two forms: JSON with a list of items, and XML nested as
 * ErrorResponse, ErrorResponseItems, ErrorResponseItem. The XML chain ends in a single item where
 * the JSON side holds a list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.WebRequester
{
    public class WindataApiErrorCodes
    {
        [JsonProperty("errorResponseItems")]
        public List<ErrorResponseItemsItem> ErrorResponseItems { get; set; }
    }

    public class ErrorResponseItemsItem
    {
        [JsonProperty("errorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Kept as text rather than parsed, unlike the DateTime timestamp in PaymentError.
        /// </summary>
        [JsonProperty("timestamp")]
        public string Timestamp { get; set; }
    }

    /// <summary>
    /// XmlRoot counts only when this type is read as the document root; when nested, the owning
    /// property's ElementName decides.
    /// </summary>
    [XmlRoot(ElementName = "ErrorResponseItem")]
    public class WindataErrorResponseItemInXml
    {
        [XmlElement(ElementName = "ErrorCode")]
        public string ErrorCode { get; set; }

        [XmlElement(ElementName = "ErrorMessage")]
        public string ErrorMessage { get; set; }

        [XmlElement(ElementName = "Timestamp")]
        public string Timestamp { get; set; }
    }

    [XmlRoot(ElementName = "ErrorResponseItems")]
    public class WindataErrorResponseItemsInXml
    {
        [XmlElement(ElementName = "ErrorResponseItem")]
        public WindataErrorResponseItemInXml ErrorResponseItem { get; set; }
    }

    [XmlRoot(ElementName = "ErrorResponse")]
    public class WindataErrorResponseInXml
    {
        [XmlElement(ElementName = "ErrorResponseItems")]
        public WindataErrorResponseItemsInXml ErrorResponseItems { get; set; }
    }
}
