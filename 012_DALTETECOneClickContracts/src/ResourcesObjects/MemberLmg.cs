using System.Text;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.Enums;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    /// <summary>
    /// A "user" element of an LMG organization, with the attributes of LMG.User.
    /// </summary>
    public class MemberLmg : LmgResource
    {
        public MemberLmg()
            : this(LmgOperation.None)
        {
        }

        public MemberLmg(LmgOperation operation)
            : base(operation)
        {
        }

        [XmlAttribute("id")]
        public string MemberId { get; set; }

        [XmlAttribute("loginname")]
        public string LoginName { get; set; }

        [XmlAttribute("email")]
        public string Email { get; set; }

        [XmlAttribute("type")]
        public string MemberType { get; set; }

        [XmlAttribute("name1")]
        public string Name1 { get; set; }

        [XmlAttribute("name2")]
        public string Name2 { get; set; }

        [XmlAttribute("street")]
        public string Street { get; set; }

        [XmlAttribute("zip")]
        public string ZipCode { get; set; }

        [XmlAttribute("city")]
        public string City { get; set; }

        [XmlAttribute("address")]
        public string FormattedAddress { get; set; }

        /// <summary>
        /// Same rule as the organization's: name, street and "zip city", one per line, only when
        /// name, street and zip or city are set.
        /// </summary>
        public void UpdateFormattedAddress()
        {
            var name = (Name1 + " " + Name2).Trim();
            if (!string.IsNullOrEmpty(Street) && !string.IsNullOrEmpty(name) && (!string.IsNullOrEmpty(City) || !string.IsNullOrEmpty(ZipCode)))
            {
                var formattedAddress = new StringBuilder();
                formattedAddress.AppendLine(name);
                formattedAddress.AppendLine(Street);
                formattedAddress.AppendLine(ZipCode + " " + City);
                FormattedAddress = formattedAddress.ToString();
            }
        }
    }
}
