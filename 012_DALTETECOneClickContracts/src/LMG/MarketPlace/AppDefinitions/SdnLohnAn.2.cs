/*
 * Marketplace app definition registered under the name in its attribute, which AppName also
 * returns.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata("Lohn AN SelfService")]
    public class SdnLohnAn : MarketplaceAppDefinition
    {
        private const string SdnLohnAnAppName = "Lohn AN SelfService";

        public override string AppName
        {
            get { return SdnLohnAnAppName; }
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
