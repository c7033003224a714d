/*
 * Severe-disability workplace categories with display texts. The values are explicit and skip 3, 7
 * and 9, so those integers have no member; KeinSchwerbehindertenarbeitsplatz is 0 and so the
 * default.
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    public enum Schwerbehindertenarbeitsplatz
    {
        [Description("Kein Schwerbehinderten-Arbeitsplatz")]
        KeinSchwerbehindertenarbeitsplatz = 0,
        /// <summary>
        /// The percentage limits live only in the display text; the enum itself holds no threshold.
        /// </summary>
        [Description("Schwerbehinderten-Arbeitsplatz / Behinderung > 49,00%")]
        Schwerbehindertenarbeitsplatz = 1,
        [Description("Gleichgestellter Arbeitsplatz / Behinderung < 50,00%")]
        GleichgestellterArbeitsplatz = 2,
        [Description("Bergmannsversorgungsschein")]
        Bergmannsversorgungsschein = 4,
        [Description("Schwerbehinderter Arbeitgeber")]
        SchwerbehinderterArbeitgeber = 5,
        [Description("Schwerbehinderten-Arbeitsplatz in Übergangsmaßnahme")]
        SchwerbehindertenarbeitsplatzInUebergangsmassnahme = 6,
        [Description("Schwerbehinderter Auszubildender in Reha-Einrichtung")]
        SchwerbehinderterAuszubildenderInRehaEinrichtung = 8,
        /// <summary>
        /// Values 10 and 11 pair the severely disabled and the equated trainee in the same order
        /// that 1 and 2 pair them for workplaces.
        /// </summary>
        [Description("Schwerbehinderter Auszubildender - Anschluss-Anrechnung")]
        SchwerbehinderterAuszubildenderAnschlussAnrechnung = 10,
        [Description("Gleichgestellter Auszubildender - Anschluss-Anrechnung")]
        GleichgestellterAuszubildenderAnschlussAnrechnung = 11
    }

}
