/*
 * Status marker with display texts; Default (0) means no choice was made.
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    public enum Statuskennzeichen
    {
        [Description("keine Auswahl")]
        Default = 0,
        [Description("Abkömmling")]
        Abkoemmling = 1,
        [Description("Gesellschafter")]
        Gesellschafter = 2
    }
}
