namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    public enum AlternativeSortingFieldTypes
    {
        /// <summary>
        /// Standard: einfacher (= kein) alternativer Schlüssel
        /// </summary>
        None,
        /// <summary>
        /// Implicit values give Alternative1 the value 1 and Alternative2 the value 2.
        /// </summary>
        Alternative1,
        Alternative2
    }
}
