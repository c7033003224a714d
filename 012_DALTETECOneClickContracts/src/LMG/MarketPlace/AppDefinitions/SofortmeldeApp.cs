/*
 * Marketplace definition registered under AppName; AlternativeNames returns a fresh empty list on
 * each call, so GetAppType can only reach this type through an exact name match.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata(SofortmeldeAppName)]
    public class SofortmeldeApp : MarketplaceAppDefinition
    {
        private const string SofortmeldeAppName = "Sofortmeldungen";
        public override string AppName
        {
            get { return SofortmeldeAppName; }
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
