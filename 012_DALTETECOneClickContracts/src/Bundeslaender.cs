/*
 * Enumerates the federal states as values 1 to 17, with None (0, "Bitte wählen") as the unset
 * default. Description attributes appear only where the display text needs umlauts, hyphens or
 * spaces.
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    public enum Bundeslaender
    {
        [Description("Bitte wählen")]
        None = 0,
        [Description("Baden-Württemberg")]
        BadenWuerttemberg = 1,
        /// <summary>
        /// Bayern and the other one-word states carry no Description, so their member name is the
        /// only text the enum holds for them.
        /// </summary>
        Bayern = 2,
        /// <summary>
        /// Berlin is split into BerlinWest (3) and BerlinOst (17), so a check for Berlin must test
        /// both values.
        /// </summary>
        [Description("Berlin-West")]
        BerlinWest = 3,
        Bremen = 4,
        Hamburg = 5,
        Hessen = 6,
        Niedersachsen = 7,
        [Description("Nordrhein-Westfalen")]
        NordrheinWestfalen = 8,
        [Description("Rheinland-Pfalz")]
        RheinlandPfalz = 9,
        Saarland = 10,
        [Description("Schleswig-Holstein")]
        SchleswigHolstein = 11,
        Brandenburg = 12,
        [Description("Mecklenburg-Vorpommern")]
        MecklenburgVorpommern = 13,
        Sachsen = 14,
        [Description("Sachsen-Anhalt")]
        SachsenAnhalt = 15,
        [Description("Thüringen")]
        Thueringen = 16,
        [Description("Berlin-Ost")]
        BerlinOst = 17,
    }
}
