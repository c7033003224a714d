/*
 * Marketplace definition registered under AppName via MarketPlaceMetadata; with an empty
 * AlternativeNames list, GetAppType finds it only when the requested name equals that string
 * exactly.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata(PuZWKSelfServiceAppName)]
    public class PuZWKSelfServiceApp : MarketplaceAppDefinition
    {
        private const string PuZWKSelfServiceAppName = "Personal und Zeiten Self-Service";

        public override string AppName
        {
            get { return PuZWKSelfServiceAppName; }
        }

        public override List<string> AlternativeNames
        {
            get
            {
                return new List<string>();
            }
        }
    }
}
