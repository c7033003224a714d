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
    [MarketPlaceMetadata("Personal und Zeiten")]
    public class PuZApp : MarketplaceAppDefinition
    {
        private const string PuZAppName = "Personal und Zeiten";
        public override string AppName
        {
            get { return PuZAppName; }
        }

        public override List<string> AlternativeNames
        {
            get { return new List<string> { "SDN Lohnvorerfassung" }; }
        }
    }
}
