/*
 * Maps a lowercase socialnetwork root whose repeated organization children, with no wrapper
 * element, fill the Organization list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DALTETEC.OneClick.Contracts.LMG
{
    [XmlRoot(ElementName = "socialnetwork")]
    public class SocialNetworkRueck
    {
        [XmlElement(ElementName = "organization")]
        public List<Organization> Organization { get; set; }
    }
}
