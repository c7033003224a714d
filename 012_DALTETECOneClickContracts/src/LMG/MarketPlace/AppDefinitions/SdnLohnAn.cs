/*
 * Marketplace definition whose class attribute and AppName read the same constant, keeping the
 * factory's registration key equal to the reported name; it has no alternative names.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata(SdnLohnAnAppName)]
    public class SdnLohnAn : MarketplaceAppDefinition
    {
        private const string SdnLohnAnAppName = "Lohn AN SelfService";

        public override string AppName
        {
            get { return SdnLohnAnAppName; }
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
