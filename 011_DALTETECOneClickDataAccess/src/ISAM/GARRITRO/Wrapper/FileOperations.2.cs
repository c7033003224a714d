namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
    /// <summary>
    /// Operation codes passed to the record-file wrapper. The numbers are not contiguous, so never
    /// derive one code from another.
    /// </summary>
    public enum FileOperations
    {
        Open = 0x1,
        DirectRead = 0x2,
        WriteNew = 0x3,
        Start = 0x4,
        Next = 0x5,
        Write = 0x6,
        Delete = 0x7,
        Previous = 0x8,
        Close = 0x9,
        /// <summary>
        /// Start variants that position by the first or second alternative key instead of the
        /// primary key.
        /// </summary>
        StartAlternativSort1 = 0xE,
        StartAlternativSort2 = 0x18,

        // Falls im Programm ein Sequetial-Read ausgeführt wird, soll eine Fehlermeldung

        // provoziert werden.

        // somit wird vermieden, das ggf. eine nicht unterstützte Operation steht.
        ReRead = 0x5A,

        // Dient lediglich zum Loggen von geöffnete Dateien. Diese Funktion wird im EA-Framework nicht unterstützt.
        LogOpenFiles = 0x60
    }
}
