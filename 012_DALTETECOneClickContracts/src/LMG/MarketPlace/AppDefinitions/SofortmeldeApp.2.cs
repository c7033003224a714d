/*
 * Marketplace app definition registered under the name in its attribute, which AppName also
 * returns.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata("Sofortmeldungen")]
    public class SofortmeldeApp : MarketplaceAppDefinition
    {
        private const string SofortmeldeAppName = "Sofortmeldungen";

        public override string AppName
        {
            get { return SofortmeldeAppName; }
        }

        /// <summary>
        /// The list is empty, so only an exact match on the attribute name selects this type.
        /// </summary>
        public override List<string> AlternativeNames
        {
            get { return new List<string>(); }
        }
    }
}
