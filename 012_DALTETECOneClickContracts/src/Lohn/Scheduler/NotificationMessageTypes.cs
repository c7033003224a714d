/*
 * Numbers the notification categories. The trailing block only adds alias names for existing
 * values, so it never introduces a new category.
 */
namespace DALTETEC.OneClick.Contracts.Lohn.Scheduler;

/// <summary>
/// Alle uses 99999 so it stays apart from the real categories; 22 and 32 to 39 are unused. The
/// other names below are those the message handlers use for the same categories.
/// </summary>
public enum NotificationMessageTypes
{
    Alle                            = 99999,
    /// <summary>
    /// Zero is the default, so an unset field reads as Undefined or any of its four aliases.
    /// </summary>
    Undefined                       = 0,
    EauAnfrageWebC                  = 1,
    EauAnfrageDaltetec                   = 2,
    EauZeitenPuZ                    = 3,
    EauZeitenDaltetec                    = 4,
    HybridMessages                  = 5,
    LohnPortalSynchronisation       = 6,
    BewaLord                        = 7,
    ExSeBerichtsDaten               = 8,
    FehlZeitenPuZ                   = 9,
    InfoAktuell                     = 10,
    DvdVersion                      = 11,
    EDocuments                      = 12,
    Monatsabschluss                 = 13,
    LizenzActivation                = 14,
    Scheduler                       = 15,
    Kommunikation                   = 16,
    Dokumentenupload                = 17,
    WebCenterDocuments              = 18,
    ExSeEmployeeData                = 19,
    Sofortmeldung                   = 20,
    DSMeldungen                     = 21,
    FehlZeitenDaltetec                   = 23,
    CpmFullSyncMessages             = 24,
    CpmMessages                     = 25,
    HybridVariableDataMessages      = 26,
    PrintStreetResponseMessages     = 27,
    DocumentStackMessage            = 28,
    /// <summary>
    /// Declared before 29 to 31, but explicit values ignore declaration order; Enum.GetValues still
    /// sorts by value, putting 40 after 31 and 99999 last.
    /// </summary>
    PuzConfiguration                = 40,
    HybridLohnFullSyncState         = 29,
    HybridLohnMigrationRequest      = 30,
    HybridSofortmeldung             = 31,
    /// <summary>
    /// Because these names share one value, a switch may use only one of them as a case label, and
    /// ToString on 0 may return any of the five names.
    /// </summary>
    NONE_DEFINED = Undefined, NoMessage = Undefined, NotificationOnly = Undefined, Message = Undefined,
    MonatsabschlussMessage = Monatsabschluss, IncommingFileFromPersonalUndZeit = Monatsabschluss,
    SofortmelungMessage = Sofortmeldung, IncommingFilesFromMarketPlace = Sofortmeldung,
    CATEGORY_MOBILE_PUSH_SOFORMMELDUNG = HybridSofortmeldung,
    Kommunication = Kommunikation, MsgFromLohnDokumentenUpload = Dokumentenupload,
    DokumentenStack = DocumentStackMessage, FullSyncRequestCpm = CpmFullSyncMessages,
    /// <summary>
    /// GenericMessageEvent resolves to 40, and MsgClient and NotificationMsg resolve to 14, so
    /// Enum.Parse of an alias yields the same number as its target.
    /// </summary>
    GenericMessageEvent = PuzConfiguration, MsgClient = LizenzActivation, NotificationMsg = LizenzActivation,
    PrintserviceResult = PrintStreetResponseMessages, PrintJobStateChanged = PrintStreetResponseMessages,
    MobilePushReceiveCoinAndExitPolitics = HybridMessages, DatenimportOCAGAN = HybridMessages,
    MobilePushReceiveHybridLohnFullSyncResult = HybridLohnFullSyncState, HybriDatenImport = HybridLohnFullSyncState,
    HybridMigrationRequest = HybridLohnMigrationRequest
}
