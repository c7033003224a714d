namespace Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger
{
    /// <summary>
    /// One log file per type: "&lt;type&gt;.log" in the log folder. Standard is the default.
    /// </summary>
    public enum LogFileTypes
    {
        Standard = 0,
        AllgemeineProtokoll,
        App,
        Application,
        ApplicationLog,
        Console,
        ConsoleApp,
        ConvertionLogger,
        Daltetec,
        DataConnectivity,
        DbAccess,
        Debug,
        Dokumentenstack,
        ERROR,
        Error,
        EmbeddedLogger,
        ErrorLogs,
        GlobalExceptionLog,
        HybridLohn,
        InfoLogs,
        LMG,
        Lmg,
        LmgHandler,
        LmgPipeLoggerService,
        LmgService,
        Log,
        LohnMessaging,
        LohnService,
        LoxyAuswertung,
        MessageErrorLog,
        SchedulerJobServiceLogType,
        Sftp,
        UiClient
    }
}
