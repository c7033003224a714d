/*
 * Maps one user element whose fields all arrive as XML attributes, from operation and loginname
 * through the address parts to circles. Every property is a string, so XmlSerializer converts
 * nothing: it accepts any attribute text and leaves an absent attribute null. Interpreting values
 * such as isDisabled is left to the code that reads them.
 */
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot(ElementName = "user")]
    public class User
    {
        [XmlAttribute(AttributeName = "operation")]
        public string Operation { get; set; }

        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }

        [XmlAttribute(AttributeName = "isDisabled")]
        public string IsDisabled { get; set; }

        [XmlAttribute(AttributeName = "loginname")]
        public string Loginname { get; set; }

        [XmlAttribute(AttributeName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// Circles is a single attribute string; nothing here splits it.
        /// </summary>
        [XmlAttribute(AttributeName = "circles")]
        public string Circles { get; set; }

        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }

        [XmlAttribute(AttributeName = "name1")]
        public string Name1 { get; set; }

        [XmlAttribute(AttributeName = "name2")]
        public string Name2 { get; set; }

        [XmlAttribute(AttributeName = "street")]
        public string Street { get; set; }

        [XmlAttribute(AttributeName = "zip")]
        public string Zip { get; set; }

        [XmlAttribute(AttributeName = "city")]
        public string City { get; set; }

        [XmlAttribute(AttributeName = "address")]
        public string Address { get; set; }

        [XmlAttribute(AttributeName = "clientsecret")]
        public string ClientSecret { get; set; }
    }
}
