namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    public enum KennwertBesonderheiten
    {
        /// <summary>
        /// None is zero, so unset fields get no special treatment.
        /// </summary>
        None,
        InCaptialLetters,
        /// <summary>
        /// Steuerungsdatum, INMONYR, ... haben HIGH-VALUES (0xFFFFF etc.) soll aber in der Datenbank
        /// immer echt 0 sein, damit das sortieren funktioniert.
        /// </summary>
        WithLeadingZeros
    }
}
