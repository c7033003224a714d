namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// Standard Cobol Base Datatypes
    /// </summary>
    public enum CobolBaseDataTypes
    {
        /// <summary>
        /// Pic X, reines Textfeld mit allen Zeichen
        /// </summary>
        PicX,

        /// <summary>
        /// Pic 9, numerisches Zeichenfeld
        /// </summary>
        Pic9,

        /// <summary>
        /// Pic 9 Comp-3, numerische Zeichnfels in gepackt binär
        /// </summary>
        Pic9Comp3,

        /// <summary>
        /// Comp 
        /// </summary>
        Binary,

        /// <summary>
        /// Pic X, aber Besonderer Inhalt, Farbintensität für ein Dropdown
        /// </summary>
        Color,

        /// <summary>
        /// Pic X in 6. Bsp. für Speicherung von Cobol-Pointer Inhalten
        /// im LohnDialog.
        /// </summary>
        Pointer,

        /// <summary>
        /// Pic X (32), value space, Anstatt Hex-Nullen wird ein Blank-Guid
        /// aus 32 Blanks gespeichert
        /// </summary>
        Guid
    }
}
