using System;

namespace DALTETEC.OneClick.DataAccess.ISAM
{
    /// <summary>
    /// Enthält die ISAM-Mistcodes
    /// </summary>
    public enum MistCodes
    {
        /// <summary>
        /// Der Satz wurde erfolgreich gefunden.
        /// </summary>
        Ok = 0,
        /// <summary>
        /// Datei nicht vorhanden
        /// </summary>
        FileNotExist = 35,
        /// <summary>
        /// Dateiende bzw. Dateianfang beim sequenziellen lesen erreicht
        /// </summary>
        FileEndOrStartBySequentialRead = 10,
        /// <summary>
        /// Doppelter (alternativer) Schluessel i.d.Nutzdatei beim write record erkannt
        /// </summary>
        DuplicateKeyByWriteRecord = 22,
        /// <summary>
        /// Write: gleicher Schlüssel gefunden.
        /// </summary>
        DuplicateKey = 2,
        /// <summary>
        /// Write: Recordlength zu gross.
        /// </summary>
        InvalidRecordlength = 4,
        /// <summary>
        /// Open für optionale Datei in I-O: File existiert noch nicht. Die Datei wurde jetzt angelegt.
        /// </summary>
        OptionalFileNotExists = 5,
        /// <summary>
        /// Bei einem Zugriff im relative-indizierten Modus wurde ein relativer Rec-Schlüssel erkannt, der grösser ist,
        /// als der entsprechend definierbare Key lässt (Bsp.: RNR =9(04) => RNR > 9999)
        /// </summary>
        OverflowRelativeKeyByRead = 14,
        /// <summary>
        /// Fehler in der Schlüsselreihenfolge. Passiert nur im relative-indizierten Modus
        /// </summary>
        FehlerInSchlüsselreihenfolge = 21,
        /// <summary>
        /// Start-Reread::Schlüssel existiert nicht.
        /// </summary>
        KeyNotExists = 23,
        /// <summary>
        /// Bei einem Zugriff im relative-indizierten Modus wird ein relativer Rec-Schlüssel erkannt,
        /// der größer ist, als die maximale Anzahl von Recorden
        /// </summary>
        RelativeIndizierteGrenzverletzung = 24,
        /// <summary>
        /// Permanenter Fehler.
        /// </summary>
        PermanenterFehler = 30,
        /// <summary>
        /// Versuch nach dem letzten Sequence-Record ein Read Next auszuführen
        /// (All-Zeros-Record wird zurückgegeben)
        /// </summary>
        SequentielleGrenzverletzung = 34,
        /// <summary>
        /// This Openmodus not supported
        /// </summary>
        ThisOpenModusNotSupported = 37,
        /// <summary>
        /// Open on Locking File
        /// </summary>
        OpenOnLockingFile = 38,
        /// <summary>
        /// File-Attribute conflict.
        /// </summary>
        FileattributeConflict = 39,
        /// <summary>
        /// Already Open
        /// </summary>
        OpenOnOpenFile = 41,
        /// <summary>
        /// Close on not Opened File
        /// </summary>
        CloseOnNotOpenedFile = 42,
        /// <summary>
        /// Delete bzw. Rewrite:Erfolgloses Read vorhanden
        /// </summary>
        UnsuccessfulReadBeforeRewriteOrDelete = 44,
        /// <summary>
        /// Read bzw. Start: erfolgloser Lesezugriff (Record nicht gefunden)
        /// </summary>
        UnsuccessfulReadOrStartBeforeRead = 46,
        /// <summary>
        /// Read bzw. Start:Zielfile nicht im Modus INPUT/I-O geöffnet
        /// </summary>
        InvalidOpenModusReadOrStart = 47,
        /// <summary>
        /// Write bzw Unlock:Zielfile nicht im Modus OUTPUT/I-O/EXTEND geöffnet
        /// </summary>
        InvalidOpenModusWriteOrUnlock = 48,
        /// <summary>
        /// Delete bzw. Rewrite:Zielfile nicht im Modus I-O geöffnet
        /// </summary>
        InvalidOpenModusRewriteDelte = 49,
        /// <summary>
        /// Eine Datei(menü) bzw. die DK-Datei ist leer.
        /// </summary>
        DkMenPosOrDkDateiEmpty = 53,
        /// <summary>
        /// Name-Datei nicht vorhanden
        /// </summary>
        CvFileNotFound = 56,
        /// <summary>
        /// Datei bereits geschlossen
        /// </summary>
        AlreadyClosed = 57,
        /// <summary>
        /// Bereits geöffnet
        /// </summary>
        Open_On_Open_File = 90,
        /// <summary>
        /// REWRITE-/DELETE-Satz nicht in I-O Modus gelockt
        /// </summary>
        RecordForRewriteDeleteNichtGesperrt = 91,
        /// <summary>
        /// Record wird von anderem Anwender verwendet
        /// </summary>
        RecordGesperrt = 92,
        /// <summary>
        /// Datei wird von anderem Anwender verwendet
        /// </summary>
        FileGesperrt = 93,
        /// <summary>
        /// Unbekannte Ea-Funktion  oder Clock aus besonderen Gründen
        /// </summary>
        UnknownEaFunction = 99,
        /// <summary>
        /// Extended Cobol Error (Extended-File-Status mit Parametern)
        /// </summary>
        ExtendedCobolError = 9,
        /// <summary>
        /// Das Verzeichnis (Firma - Verzeichnisname) zeigt auf keinen existierenden Pfad
        /// </summary>
        DirectoryNotExists = 9009,
        /// <summary>
        /// Access on DataBase Failed
        /// </summary>
        FailedAccessOnDataBase = 9997,
        /// <summary>
        /// Access on Isam Failed
        /// </summary>
        FailedAccessOnIsam = 9998,
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined = 9999,
    }
}
