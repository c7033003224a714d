namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    /// <summary>
    /// Tyische Open-Modi, die wir immer bei den Nicht-Sequenziellen Zugriffen benutzen (Read, ReadRecord, Write, ...)
    /// Diese stimmen aber mit denen in der UnigateBase überein.
    /// </summary>
    public enum FileOpenModes
    {
        /// <summary>
        /// Values are character codes, e.g. Read is 73, the code of 'I'.
        /// </summary>
        Read = 'I',
        Create = 'O',
        ReadWrite = 'V'
    }
}
