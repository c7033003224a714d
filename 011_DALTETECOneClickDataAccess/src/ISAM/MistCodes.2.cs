/*
 * Status codes returned by the data-access operations. Ok is zero, the values below 100 are
 * file-access status numbers, and the 99xx values belong to this library. Compare codes by name or
 * value, since the order of declaration is not the numeric order.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM
{
    public enum MistCodes
    {
        Ok = 0,
        FileNotExist = 35,
        /// <summary>
        /// Declared after 35 but valued 10, so the list order does not follow the numbers.
        /// </summary>
        FileEndOrStartBySequentialRead = 10,
        DuplicateKeyByWriteRecord = 22,
        DuplicateKey = 2,
        InvalidRecordlength = 4, //< defined record length in FCT does not match file
        OptionalFileNotExists = 5,
        OverflowRelativeKeyByRead = 14,
        FehlerInSchlüsselreihenfolge = 21,
        KeyNotExists = 23,
        RelativeIndizierteGrenzverletzung = 24,
        PermanenterFehler = 30,
        SequentielleGrenzverletzung = 34,

        // Open-Mode, Operationstype oder -format wird nicht unterstützt
        ThisOpenModusNotSupported = 37,
        OpenOnLockingFile = 38,
        FileattributeConflict = 39,
        OpenOnOpenFile = 41,
        CloseOnNotOpenedFile = 42,
        UnsuccessfulReadBeforeRewriteOrDelete = 44,
        UnsuccessfulReadOrStartBeforeRead = 46,
        InvalidOpenModusReadOrStart = 47,
        InvalidOpenModusWriteOrUnlock = 48,
        InvalidOpenModusRewriteDelte = 49,
        DkMenPosOrDkDateiEmpty = 53,
        CvFileNotFound = 56,
        AlreadyClosed = 57,
        /// <summary>
        /// This value differs from OpenOnOpenFile (41), so a check for one code does not match the
        /// other.
        /// </summary>
        Open_On_Open_File = 90,

        // Rewrite oder Delete ohne einen erfolgreiche vorhergehendes Read.
        RecordForRewriteDeleteNichtGesperrt = 91,
        RecordGesperrt = 92,
        FileGesperrt = 93,
        UnknownEaFunction = 99,
        ExtendedCobolError = 9,

        // -- eigene
        DirectoryNotExists = 9009,
        FailedAccessOnDataBase = 9997,
        FailedAccessOnIsam = 9998,
        Undefined = 9999,
    }
}
