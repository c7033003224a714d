/*
 * Gathers many app names under one marketplace definition, so GetAppType's alternative-name scan
 * maps any of them to this type rather than returning null.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata(UnusedKnownAppName)]
    public class UnusedKnownApps : MarketplaceAppDefinition
    {
        private const string UnusedKnownAppName = "Unused";
        public override string AppName
        {
            get { return UnusedKnownAppName; }
        }

        public override List<string> AlternativeNames
        {
            get
            {
                // Entries are matched with List.Contains, so spelling, spacing and case must equal
                // the incoming name exactly; a name added here must not also be another app's
                // registered name, because the exact-key lookup runs first and would win.
                return new List<string>
                {
                    "GewerblichesPortal",
                    "Bankbuch (MU)",
                    "Kassenbuch (MU)",
                    "Kasse-Upload (MU)",
                    "Rechnungsausgangsbuch (MU)",
                    "Rechnungsausgang-Upload (MU)",
                    "Rechnungseingangsbuch (MU)",
                    "Rechnungseingang-Upload (MU)",
                    "Vorerfassung (MU)",
                    "Lunchit",
					"Paket Buchungsmandant Standard",
					"Installation Postkorb",
					"API Zugriff",
					"Reports 2",
					"Clockodo",
					"SDN Finanzbuchhaltung",
					"Belegerfassung",
					"Auswertung Online",
					"Conversations",
					"Postfach",
					"SmartConnect",
					"GewerbeElster"
				};
            }
        }
    }
}
