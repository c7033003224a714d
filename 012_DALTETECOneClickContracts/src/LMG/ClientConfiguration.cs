/*
 * Maps one ClientConfiguration XML element for XmlSerializer and keeps every value as raw text,
 * flags included. Url is the only field that is processed: both setting and reading it pass
 * through FormatUrl, so the value is already rewritten once XmlSerializer fills it.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot(ElementName = "ClientConfiguration")]
    public class ClientConfiguration
    {
        /// <summary>
        /// Holds Url after FormatUrl has run; XmlSerializer ignores this private field and uses the
        /// Url property.
        /// </summary>
        private string _url;

        [XmlElement(ElementName = "Id1")]
        public string Id1 { get; set; }

        [XmlElement(ElementName = "Id2")]
        public string Id2 { get; set; }

        [XmlElement(ElementName = "Url")]
        public string Url
        {
            get => FormatUrl();
            set
            {
                _url = value;
                // This must follow the assignment because FormatUrl reads the field, not the
                // incoming value.
                _url = FormatUrl();
            }
        }

        [XmlElement(ElementName = "ApplicationData")]
        public string ApplicationData { get; set; }

        [XmlElement(ElementName = "ClientType")]
        public string ClientType { get; set; }

        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }

        [XmlElement(ElementName = "HandlerConfiguration")]
        public string HandlerConfiguration { get; set; }

        [XmlElement(ElementName = "PortalOperation")]
        public string PortalOperation { get; set; }

        [XmlElement(ElementName = "QueueId")]
        public string QueueId { get; set; }

        [XmlElement(ElementName = "IsDefault")]
        public string IsDefault { get; set; }

        [XmlElement(ElementName = "IsId1Default")]
        public string IsId1Default { get; set; }

        [XmlElement(ElementName = "ActivationKey")]
        public string ActivationKey { get; set; }

        /// <summary>
        /// Replaces the unhyphenated host suffix with the hyphenated one, matching ordinally and
        /// case-sensitively. Null and empty pass through unchanged, and a second pass changes
        /// nothing because the result no longer contains the searched text.
        /// </summary>
        private string FormatUrl()
        {
            return string.IsNullOrEmpty(_url) ? _url : _url.Replace(".webportal.example", ".web-portal.example");
        }
    }
}
