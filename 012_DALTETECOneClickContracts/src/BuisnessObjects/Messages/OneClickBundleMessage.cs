/*
 * Base for messages that belong to a bundle: it normalizes the bundle id and lets subclasses build
 * an XML "bundle" element from the name, the constant category and the period.
 */
using DALTETEC.OneClick.Contracts.ResourcesObjects.Enums;
using System;
using System.Xml.Linq;

namespace DALTETEC.OneClick.Contracts.BuisnessObjects.Messages
{
    public abstract class OneClickBundleMessage : OneClickMessage
    {
        public const string LohnAndGehalt = "Lohn & Gehalt";

        protected OneClickBundleMessage(Guid? bundleId, MessageType msgType, AdsModuleType moduleType)
            :base(msgType ,moduleType)
        {
            // An empty Guid is stored as null, so Bundle is either null or a non-empty id; passing
            // null also gives null.
            Bundle = bundleId == Guid.Empty ? (Guid?) null : bundleId;            
        }

        public string BundleName { get; set; }
        public string BundleCategory { get { return LohnAndGehalt; } }
        public DateTime BundlePeriod { get; set; }
        
        protected XElement CreateBundleInformation()
        {
            // The period is written as yyyy-MM-dd, so only its date part reaches the XML and any
            // time of day is dropped.
            return new XElementBuilder()
                .Create("bundle")
                    .AddElement("name", BundleName)
                    .AddElement("sachbereich", BundleCategory)
                    .AddElement("zeitraum", BundlePeriod.ToString("yyyy-MM-dd"))
                    .Build();
        }
    }
}
