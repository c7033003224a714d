namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// Typen für die Verknüpfungen.
    /// </summary>
    public enum LinkTypes
    {
        /// <summary>
        /// None means the field carries no link.
        /// </summary>
        None, 
        Kennwert,
        Extern
    }
}
