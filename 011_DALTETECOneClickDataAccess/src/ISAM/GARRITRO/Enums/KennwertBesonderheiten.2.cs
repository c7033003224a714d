/*
 * Formatting options for a value: none, capital letters, or leading zeros.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    public enum KennwertBesonderheiten
    {
        None,
        InCaptialLetters,
        WithLeadingZeros,
    }
}
