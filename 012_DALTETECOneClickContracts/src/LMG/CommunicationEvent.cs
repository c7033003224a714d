/*
 * Describes a communication event as XML: scalar child elements plus two wrapper elements,
 * Properties and Recipients. Inside each wrapper, the list items are repeated Property or
 * Recipient elements with no further container. The XmlRoot names on the wrapper classes apply
 * only when those classes are serialized on their own; when nested, the element names on
 * CommunicationEvent's properties decide.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot(ElementName = "CommunicationEvent")]
    public class CommunicationEvent
    {
        [XmlElement(ElementName = "EventType")]
        public string EventType { get; set; }

        /// <summary>
        /// The property is not nullable, so the element text must parse as an xs:dateTime.
        /// </summary>
        [XmlElement(ElementName = "EventDate")]
        public DateTime EventDate { get; set; }

        [XmlElement(ElementName = "TopicId")]
        public string TopicId { get; set; }

        [XmlElement(ElementName = "TopicTitle")]
        public string TopicTitle { get; set; }

        [XmlElement(ElementName = "AuthorName")]
        public string AuthorName { get; set; }

        [XmlElement(ElementName = "AuthorId")]
        public string AuthorId { get; set; }

        [XmlElement(ElementName = "AuthorType")]
        public string AuthorType { get; set; }

        [XmlElement(ElementName = "Properties")]
        public Properties Properties { get; set; }

        [XmlElement(ElementName = "Recipients")]
        public Recipients Recipients { get; set; }
    }

    [XmlRoot(ElementName = "Recipients")]
    public class Recipients
    {
        [XmlElement(ElementName = "Recipient")]
        public List<Recipient> RecipientList { get; set; }
    }

    [XmlRoot(ElementName = "Properties")]
    public class Properties
    {
        [XmlElement(ElementName = "Property")]
        public List<Property> PropertyList { get; set; }
    }
}
