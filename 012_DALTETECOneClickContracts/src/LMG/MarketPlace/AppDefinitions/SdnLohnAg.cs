/*
 * Marketplace definition registered under AppName via MarketPlaceMetadata; it lists no alternative
 * names, so GetAppType's fallback scan instantiates it but never matches it.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata(SdnLohnAgAppName)]
    public class SdnLohnAg : MarketplaceAppDefinition
    {
        private const string SdnLohnAgAppName = "Lohn AG SelfService";

        public override string AppName
        {
            get { return SdnLohnAgAppName; }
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
