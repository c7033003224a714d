namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// Chooses how records are fetched over SQL. Default reads one record per call. The
    /// DirectAccess variants query the database directly, and the alternative-sort ones add ORDER
    /// BY on the alternative keys, so the whole file need not be fetched and filtered.
    /// </summary>
    public enum SqlAccessTypes
    {
        /// <summary>
        /// Normal pro Datei einen Datensatz lesen
        /// </summary>
        Default,

        /// <summary>
        /// Für JN two File Edit Krams notwendig, da wir da pro Finr << 1000 immer alle durchgehen müssen.
        /// Dann darf man auch direkt auf SQL reinlesen und spart uns dieses ständige Überlsen von Datensätzen.
        /// </summary>
        DirectAccess,

        /// <summary>
        /// Direkt im SELECT einen ORDER BY Clause mit dem alternativen Key ergänzen um nicht den kompletten Inhalt der
        /// Datei (Mio Sätze) holen um dann den AltKey beim letzten Feld zu testen, ob er stimmt oder bereits der
        /// EOF ist.
        /// </summary>
        DirectAccessAlternativSort,

        /// <summary>
        /// Das geht im Erfassungdialog, wo früher hier lesen->hier schreiben regelmäßig vorkam
        /// Beim lesen der Rec. wird jetzt der letzte Schlüssel festgehalten und nur darüber raus und redirekt
        /// geschrieben (ASTARL) - somit rkönenn sehr viele Lesen/Scheiben auf einem Recordset operiert werden.
        ///
        /// Im Destruktor des Containers müssen Fehlermeldungen beim Schreiben direkt angezeigt werden.
        ///
        /// CounterNewFullRec sollte null sein. Wenn man neue Sätze mit rein liest, dann zählt er auch täglich immer hoch,
        ///  da wir das Recordset im Reader durch schreiben...
        ///
        /// => Details: #1525014 und Bereich KLG
        /// </summary>
        DirectAccessAlternativSortNextField,

        /// <summary>
        /// Auch Direkter Zugriff, aber alle Alternativen Sortierschlüssel benutzen, die rauskommen und danach
        /// dann einen OrderBy für diese benutzen, damit die Anwendung auch funktioniert, unabhängig davon welche
        /// Sortierung benutzt wird.
        /// </summary>
        DirectAccessExplicitAlternativSort
    }
}
