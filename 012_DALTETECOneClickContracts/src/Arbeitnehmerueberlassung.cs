/*
 * Three-valued answer where 0, Unbekannt, is the unset default.
 */
namespace DALTETEC.OneClick.Contracts
{
    public enum Arbeitnehmerueberlassung
    {
        Unbekannt=0,
        Nein = 1,
        Ja = 2
    }
}
