namespace Daltetec.Lohn.Crosscutting.Logging
{
    /// <summary>
    /// Level of a SimpleLogger line; the value goes to the host callback as it is.
    /// </summary>
    public enum LogLevel
    {
        Fehler = 1,
        Warnung = 2,
        Hinweis = 4,
        Debug = 8,
        Fatal = 16
    }
}
