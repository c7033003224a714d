namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// Redefiniert and NullablePrimaryKey also mark key columns; they differ only in database
    /// nullability.
    /// </summary>
    public enum InternalFieldTypes
    {
        Default,
        PrimaryKey,
        Filler,
        FreiesFeld,
        InternesFeld,
        /// <summary>
        /// Kann verwendet werden, wenn die Spalte in der Datenbank not null ist, aber Teil des PKs
        /// </summary>
        Redefiniert,
        /// <summary>
        /// Kann verwendet werden, wenn die Spalte in der Datenbank nullfähig ist, aber Teil des PKs 
        /// </summary>
        NullablePrimaryKey
    }
}
