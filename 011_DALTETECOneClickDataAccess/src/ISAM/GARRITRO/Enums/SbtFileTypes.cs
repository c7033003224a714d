namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// Values are bit flags: Both is 3 (1 | 2) and excludes IndividualInGeneralDir (4), so test
    /// single bits rather than equality.
    /// </summary>
    public enum SbtFileTypes
    {
        /// <summary>
        /// Globale Dateien (Prozentsätze, ...)
        /// </summary>
        General = 1,
        /// <summary>
        /// Mandantenindividuelle Dateien (INSTAB, ...)
        /// </summary>
        CompanyIndiviudal = 2,
        /// <summary>
        /// Mit Bezeichnung der letzten Änderung in der Datenbank bzw. im Verzeichnis ein Sub-Verzeichnis mit der Firmenummer (03.07.2017 P.1206)
        /// </summary>
        IndividualInGeneralDir = 4,
        /// <summary>
        /// WILDCARD: CompanyIndiviudal und General
        /// </summary>
        Both = General | CompanyIndiviudal
    }
}
