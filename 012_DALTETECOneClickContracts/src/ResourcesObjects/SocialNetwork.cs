using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.ResourcesObjects
{
    /// <summary>
    /// Root element of the LMG organization XML (the counterpart of LMG.SocialNetworkRueck).
    /// </summary>
    [XmlRoot("socialnetwork")]
    public class SocialNetwork
    {
        [XmlElement("organization")]
        public List<OrganizationLMG> Organizations { get; set; } = new List<OrganizationLMG>();
    }
}
