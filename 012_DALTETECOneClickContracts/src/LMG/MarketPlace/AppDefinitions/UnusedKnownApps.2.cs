/*
 * Groups many app names under one definition keyed Unused, so the factory's lookup returns this
 * type for any of them instead of null.
 */
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.MarketPlace.AppDefinitions
{
    [MarketPlaceMetadata("Unused")]
    public class UnusedKnownApps : MarketplaceAppDefinition
    {
        private const string UnusedKnownAppName = "Unused";

        public override string AppName
        {
            get { return UnusedKnownAppName; }
        }

        /// <summary>
        /// Each get builds a new list, and the factory creates a fresh instance per lookup.
        /// List.Contains compares strings exactly and case-sensitively, so Lunchit matches but
        /// lunchit does not.
        /// </summary>
        public override List<string> AlternativeNames
        {
            get { return new List<string>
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
