/*
 * Marketplace definition registered under its display name through MarketPlaceMetadata;
 * MarketPlaceAppFactory.GetAppType also maps the one alternative name listed below to this type.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata(OnlineBankingAppName)]
    public class OnlineBankingApp : MarketplaceAppDefinition
    {
        private const string OnlineBankingAppName = "SDN Banking";

        public override string AppName
        {
            get { return OnlineBankingAppName; }
        }

        public override List<string> AlternativeNames
        {
            get
            {
                return new List<string>
                {
                    "Bank-Upload (MU)"
                };
            }
        }

    }
}
