namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    /// <summary>
    /// Mögliche Operationen, die einer Datei benutzen kann. Diese stimmen aber mit denen in der UnigateBase überein.
    /// </summary>
    public enum FileOperations
    {
        Open = 1,
        DirectRead = 2,
        WriteNew = 3,
        Start = 4,
        Next = 5,
        Write = 6, // Erwartet zwangsweise eine bestehende Datei.
        Delete = 7,
        Previous = 8,
        Close = 9,
        StartAlternativSort1 = 14,
        StartAlternativSort2 = 24,
        /// <summary>
        /// ReRead and LogOpenFiles use the character codes 90 and 96, clear of the numeric
        /// operation values.
        /// </summary>
        ReRead = 'Z',
        LogOpenFiles = '`'
    }
}
