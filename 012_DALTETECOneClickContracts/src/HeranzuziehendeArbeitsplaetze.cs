/*
 * Classifies whether a job counts toward the workplace tally, with display texts in Description
 * attributes.
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    public enum HeranzuziehendeArbeitsplaetze
    {
        /// <summary>
        /// This text refers to "1" to "5", which are the numeric values of the other members, so
        /// renumbering them would make it wrong. Being 0, this member is also the default.
        /// </summary>
        [Description("Alle AN außer \"1\" bis \"5\" / Arbeitsplatz (AP) ist heranzuziehen")]
        AlleAusserWeitereWerte = 0,
        [Description("Sonstige berufliche Bildung / AP ist heranzuziehen")]
        SonstigeBeruflicheBildung = 1,
        [Description("Auszubildende / AP ist nicht heranzuziehen")]
        AuszubildendeNicht = 2,
        [Description("ABM-Teilnehmer etc. / AP ist nicht heranzuziehen")]
        ABMTeilnehmerEtcNicht = 3,
        [Description("Karitative, Heilende etc. / AP ist nicht heranzuziehen")]
        KaritativeHeilendeEtcNicht = 4,
        [Description("Bes. Personenkreise (s. F1-Hilfe) / AP ist nicht heranzuziehen")]
        BesonderePersonalkreiseNicht = 5
    }
}
