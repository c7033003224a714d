/*
 * Contract forms combining full- or part-time with open-ended or fixed-term. Default (0) carries
 * the placeholder text "Bitte wählen".
 */
using System.ComponentModel;

namespace DALTETEC.OneClick.Contracts
{
    public enum Vertragsformen
    {
        [Description("Bitte wählen")]
        Default = 0,
        [Description("Vollzeit - unbefristet")]
        VollzeitUnbefristet = 1,
        [Description("Teilzeit - unbefristet")]
        TeilzeitUnbefristet = 2,
        [Description("Vollzeit - befristet")]
        VollzeitBefristet = 3,
        [Description("Teilzeit - befristet")]
        TeilzeitBefristet = 4,
    }
}
