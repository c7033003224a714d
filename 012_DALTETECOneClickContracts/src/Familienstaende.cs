/*
 * Marital statuses with display texts. Undefined (0) is the default and reads "Bitte wählen";
 * one-word members such as Ledig carry no Description.
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    public enum Familienstaende
    {
        [Description("Bitte wählen")]
        Undefined = 0,
        Ledig = 1,
        Verheiratet = 2,
        [Description("Eingetragene Lebenspartnerschaft")]
        EingetrageneLebenspartnerschaft = 3,
        [Description("Dauerhaft getrennt lebend")]
        DauerhaftGetrenntLebend = 4,
        Geschieden = 5,
        Verwittwet = 6,
    }
}
