/*
 * Marketplace app definition registered under the name in its attribute, which AppName also
 * returns.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    /// <summary>
    /// MarketPlaceAppFactory.GetAppType also resolves the alternative name below to this type.
    /// </summary>
    [MarketPlaceMetadata("SDN Banking")]
    public class OnlineBankingApp : MarketplaceAppDefinition
    {
        private const string OnlineBankingAppName = "SDN Banking";
        public override string AppName
        {
            get { return OnlineBankingAppName; }
        }

        public override List<string> AlternativeNames
        {
            get { return new List<string> { "Bank-Upload (MU)" }; }
        }
    }
}
