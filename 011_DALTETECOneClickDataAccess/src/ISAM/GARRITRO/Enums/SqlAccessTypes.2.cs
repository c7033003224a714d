namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// How the database is queried. Values 2 to 4 read the database directly with paging and differ
    /// in the field the results are sorted by.
    /// </summary>
    public enum SqlAccessTypes
    {
        Default = 0,
        DirectAccess = 1,

        // Greift diretk auf die Datenbank zu, mit Paging-Abfrage - Sortierung nach dem alternativen Schlüsselfeld 1
        DirectAccessAlternativSort = 2,

        // Greift direkt auf die Datenbank zu, mit Paging-Abfrage und nach dem NextField oder aber nach dem PrimaryKey
        DirectAccessAlternativSortNextField = 3,

        // Greift direkt auf die Datenbank zu, mit explizitem Sortfeld mit Paging-Abfrage
        DirectAccessExplicitAlternativSort = 4,
    }
}
