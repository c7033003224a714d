/*
 * Lists levels of vocational qualification, with German display texts in System.ComponentModel
 * Description attributes. Default (0) carries the placeholder text "Bitte wählen", so an unset
 * field holds it.
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    public enum Berufsausbildungen
    {
        [Description("Bitte wählen")]
        Default = 0,
        [Description("Ohne beruflichen Ausbildungsabschluss")]
        Ohne = 1,
        [Description("Abschluss einer anerkannten Berufsausbildung")]
        AnerkannteBerufsausbildung = 2,
        [Description("Meister-/Techniker- oder gleichwertiger Fachschulabschluss")]
        MeisterOderTechniker = 3,
        [Description("Bachelor")]
        Bachelor = 4,
        [Description("Diplom/Magister/Master/Staatsexamen")]
        DiplomMagisterMasterStaatsexamen = 5,
        [Description("Promotion")]
        Promotion = 6,
        /// <summary>
        /// Unbekannt is 9, so 7 and 8 have no member and Enum.IsDefined rejects them.
        /// </summary>
        [Description("Unbekannt")]
        Unbekannt = 9
    }
}
