/*
 * School-leaving qualifications with display texts; Default (0) carries the placeholder text
 * "Bitte wählen".
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    public enum Schulabschluesse
    {
        [Description("Bitte wählen")]
        Default =0,
        [Description("Ohne Schulabschluss")]
        Ohne = 1,
        [Description("Haupt-/Volksschulabschluss")]
        HauptschuleVolksschule = 2,
        [Description("Mittlere Reife oder gleichwertiger Abschluss")]
        MittlereReife = 3,
        [Description("Abitur/Fachabitur")]
        Abitur = 4,
        /// <summary>
        /// Unbekannt is 9, so 5 to 8 have no member and casting them gives undefined values.
        /// </summary>
        [Description("Abschluss unbekannt")]
        Unbekannt = 9
    }
}
