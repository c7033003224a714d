/*
 * XmlSerializer shape of a marketplace response: a MarketPlace root with Task and CreatedOn
 * attributes and Receiver, App and Configuration child elements, where Configuration holds
 * repeated item elements with key and value attributes, for example <item key="banking"
 * value="3"/>. MarketPlaceAppFactory reads Task and Configuration.Items from it.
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
            /// <summary>
            /// A missing Configuration element leaves Configuration null, which the factory
            /// rejects; a null Items list is treated there as empty.
            /// </summary>
            [XmlElement("item")]
            public List<MarketPlaceKeyValuePairResource<string, string>> Items { get; set; }
        }

        /// <summary>
        /// XmlSerializer fills these public fields from the key and value attributes, creating the
        /// struct through its implicit parameterless constructor.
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
