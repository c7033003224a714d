/*
 * Marketplace definition registered under its name through MarketPlaceMetadata, with no
 * alternative names, so GetAppType resolves it only by an exact match on that name.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata(OnlineLohnHiddenAppName)]
    public class OnlineLohnHiddenApp : MarketplaceAppDefinition
    {
        private const string OnlineLohnHiddenAppName = "OnlineLohn_Hidden";
        public override string AppName
        {
            get { return OnlineLohnHiddenAppName; }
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
