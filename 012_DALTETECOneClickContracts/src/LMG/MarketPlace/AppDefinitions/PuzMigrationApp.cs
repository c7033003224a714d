/*
 * Marketplace definition whose registration key and AppName share one constant, so the attribute
 * and the property cannot drift apart; it has no alternative names.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata(Puz20)]
    public class PuzMigrationApp : MarketplaceAppDefinition
    {
        private const string Puz20 = "Personal und Zeiten 2.0";

        public override string AppName
        {
            get { return Puz20; }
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
