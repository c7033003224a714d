/*
 * Maps a SocialNetwork document that holds one logindata element whose fields are all attributes.
 * Root matching is case-sensitive, so this type reads SocialNetwork while SocialNetworkRueck reads
 * a lowercase root.
 */
using System;
using System.Xml.Serialization;
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;

namespace DALTETEC.OneClick.Contracts.LMG
{
    /// <summary>
    /// Typed attributes are parsed on read: id must be a Guid, type a MemberType value and
    /// multiUserDocument an xs:boolean.
    /// </summary>
    public class LogindataResource
    {
        [XmlAttribute("id")]
        public Guid Id{get; set; }

        [XmlAttribute("externalkey")]
        public string ExternalKey{get; set; }

        [XmlAttribute("type")]
        public MemberType MemberType{get; set; }

        [XmlAttribute("name")]
        public string Name{get; set; }

        [XmlAttribute("organizationid")]
        public string OrganizationId{get; set; }

        [XmlAttribute("password")]
        public string Password{get; set; }

        [XmlAttribute("secret")] 
        public string Secret { get; set; }

        [XmlAttribute("multiUserDocument")]
        public bool MultiUserDocument { get; set; }

        [XmlAttribute("version")]
        public string Version{get; set; }
    }
    
    [XmlRoot("SocialNetwork")]
    public class ResultSocialNetwork
    {
        [XmlElement("logindata")]
        public LogindataResource Logindata { get; set; }
    }
}
