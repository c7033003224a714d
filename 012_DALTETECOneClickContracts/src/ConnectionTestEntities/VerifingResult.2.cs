namespace DALTETEC.OneClick.Contracts.ConnectionTestEntities;

/// <summary>
/// Zusammmenfassung aller in einer Instanz anfallente Prüfungen
/// </summary>
public enum VerifingResult
{
    /// <summary>
    /// Undefiniert
    /// </summary>
    None,

    /// <summary>
    /// Keine Probleme
    /// </summary>
    Ok,

    /// <summary>
    /// Hinweise zu potentiellen Problemen bzw. nicht aktiviert wie erwartet, etc
    /// </summary>
    Warning,

    /// <summary>
    /// Fehler wie fehlende Module, fehlende Objekte, etc
    /// </summary>
    Error
}
