/*
 * XmlSerializer shape of a marketplace message: a MarketPlace root with Task and CreatedOn
 * attributes and Receiver, App and Configuration child elements. Configuration holds repeated item
 * elements with key and value attributes. The nested XmlRoot attributes don't rename these
 * children, because their element names come from the property names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace
{
    [XmlRoot("MarketPlace")]
    public class MarketPlaceResponseResource
    {
        [XmlAttribute]
        public string Task { get; set; }
        [XmlAttribute]
        public DateTime CreatedOn { get; set; }
        [XmlElement]
        public MarketPlaceReceiverResource Receiver { get; set; }
        [XmlElement]
        public MarketPlaceAppResource App { get; set; }
        [XmlElement]
        public MarketPlaceConfigurationResource Configuration { get; set; }
        
        [XmlRoot("Receiver")]
        public class MarketPlaceReceiverResource
        {
            [XmlAttribute]
            public string OrganizationId { get; set; }
            [XmlAttribute]
            public string MemberId { get; set; }

        }
        [XmlRoot("App")]
        public class MarketPlaceAppResource
        {
            [XmlAttribute]
            public string Name { get; set; }
        }
        [XmlRoot("Configuration")]
        public class MarketPlaceConfigurationResource
        {

            [XmlElement("item")]
            public List<MarketPlaceKeyValuePairResource<string, string>> Items { get; set; }
        }
        /// <summary>
        /// A struct with public fields so XmlSerializer can fill key and value. Its default
        /// instance has null members, which MarketPlaceAppFactory relies on to detect a missing
        /// key.
        /// </summary>
        public struct MarketPlaceKeyValuePairResource<TKey, TValue>
        {
            [XmlAttribute("key")]
            public TKey Key;
            [XmlAttribute("value")]
            public TValue Value;

            public MarketPlaceKeyValuePairResource(TKey key, TValue value)
            {
                this.Key = key;
                this.Value = value;
            }
        }
    }
}
