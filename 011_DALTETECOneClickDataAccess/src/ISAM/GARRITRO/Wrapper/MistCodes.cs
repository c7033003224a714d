namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Wrapper
{
  /// <summary>
  /// File status codes returned by the storage layer. Most are two-digit values, in the 0 to 99
  /// range.
  /// </summary>
  public enum MistCodes
  {
    Ok = 0, // 00 Operation abgeschlossen, es ist ein Datensatz zurückgelesen worden.

    FileNotExist = 35, // 35 Datei fehlt

    FileEndOrStartBySequentialRead = 10, // 10 Vorwärts gelesen, Dateiende erreicht.

    DuplicateKeyByWriteRecord = 22, // 22 WRITE: doppelter Primärschlüssel

    NotexistantKeyByDirectReadOrDirectStart = 23, // 23 RANDOM oder START: Datensatz mit diesem Schlüsselwert gibt es nicht

    /// <summary>
    /// Differs from DuplicateKeyByWriteRecord, which is 22. Check both when testing for duplicate
    /// keys.
    /// </summary>
    DuplicateKey = 2, // 02 Doppelter Primärschlüssel beim WRITE

    InvalidRecordlength = 4, // 04 Ungültige Recordlänge

    OptionalFileNotExists = 5, // 05 OPEN bei optionalem File, das nicht vorhanden ist

    OverflowRelativeKeyByRead = 14, // 14 Relativer Schlüssel beim Lesen ungültig

    FehlerInSchlüsselreihenfolge = 21, // 21 Fehler in der Schlüsselreihenfolge

    /// <summary>
    /// Has the same value as NotexistantKeyByDirectReadOrDirectStart. The two names are aliases, so
    /// a switch can list only one of them, and ToString may return either.
    /// </summary>
    KeyNotExists = 23, // 23 Schlüssel existiert nicht

    RelativeIndizierteGrenzverletzung = 24, // 24 Grenzverletzung bei relativ indizierter Datei

    PermanenterFehler = 30, // 30 Permanenter Fehler

    SequentielleGrenzverletzung = 34, // 34 Grenzverletzung bei sequentiellem Zugriff

    ThisOpenModusNotSupported = 37, // 37 OPEN: Open-Modus wird nicht unterstützt

    OpenOnLockingFile = 38, // 38 OPEN auf gesperrte Datei

    FileattributeConflict = 39, // 39 Konflikt bei den Dateiattributen

    OpenOnOpenFile = 41, // Open bei schon geöffnetem File

    CloseOnNotOpenedFile = 42, // CLOSE bei: Mode = closed (schon geschlossen oder gar noch nie geöffnet)

    UnsuccessfulReadBeforeRewriteOrDelete = 44, // REWRITE bzw. DELETE: Vorausgehendes READ nicht erfolgreich

    UnsuccessfulReadOrStartBeforeRead = 46, // READ/NEXT: Aktuelle Position unbestimmt (READ oder START bereits vorher nicht erfolgreich)

    InvalidOpenModusReadOrStart = 47, // READ: File-Mode inkonsistent, INPUT oder I-O

    InvalidOpenModusWirteOrUnlock = 48, // WRITE/UNLOCK: File-Mode inkonsistent, also OUTPUT, EXTEND bzw. I-O

    InvalidOpenModusRewriteDelte = 49, // REWRITE/DELETE: File-Mode inkonsistent, also I-O

    DkMenPosOrDkDateiEmpty = 53,

    CvFileNotFound = 56, // 56 File fehlt

    AlreadyClosed = 57, // 57 CLOSE: Mode schon geschlossen

    /// <summary>
    /// Differs from OpenOnOpenFile, which is 41.
    /// </summary>
    Open_On_Open_File = 90,

    RecordForRewriteDeleteNichtGesperrt = 91,

    RecordGesperrt = 92,

    FileGesperrt = 93,

    UnknownEaFunction = 99,

    ExtendedCobolError = 9, // Bei RM/COBOL bedeutet status-key 9 : Extended COBOL-status.

    /// <summary>
    /// This value lies outside the two-digit range used by the other codes.
    /// </summary>
    DirectoryNotExists = 9009 // Directory existiert nicht für ein File
  }
}
