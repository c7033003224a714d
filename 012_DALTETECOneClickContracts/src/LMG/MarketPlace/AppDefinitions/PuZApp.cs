/*
 * Marketplace definition registered under AppName via MarketPlaceMetadata; GetAppType resolves it
 * by that name or by the single alternative name below, both matched exactly and case-sensitively.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata(PuZAppName)]
    public class PuZApp : MarketplaceAppDefinition
    {
        private const string PuZAppName = "Personal und Zeiten";

        public override string AppName
        {
            get { return PuZAppName; }
        }

        public override List<string> AlternativeNames
        {
            get
            {
                return new List<string>
                {
                    "SDN Lohnvorerfassung"
                };
            }
        }
    }
}
