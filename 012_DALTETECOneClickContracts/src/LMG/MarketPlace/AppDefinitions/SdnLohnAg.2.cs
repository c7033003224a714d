/*
 * Marketplace app definition registered under the name in its attribute, which AppName also
 * returns.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata("Lohn AG SelfService")]
    public class SdnLohnAg : MarketplaceAppDefinition
    {
        private const string SdnLohnAgAppName = "Lohn AG SelfService";
        public override string AppName
        {
            get { return SdnLohnAgAppName; }
        }

        /// <summary>
        /// The list is empty, so only the exact attribute name selects this type.
        /// </summary>
        public override List<string> AlternativeNames
        {
            get { return new List<string>(); }
        }
    }
}
