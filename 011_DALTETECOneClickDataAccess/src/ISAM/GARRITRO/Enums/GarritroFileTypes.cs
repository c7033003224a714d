namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums
{
    /// <summary>
    /// Die möglichen Dateitypen einer GARRITRO-Datei.
    /// </summary>
    public enum GarritroFileTypes
    {
        /// <summary>
        /// Bit flags: Both is General | CompanyIndiviudal, so test membership with a bitwise AND.
        /// </summary>
        General = 0x1,
        CompanyIndiviudal = 0x2,
        IndividualInGeneralDir = 0x4,
        Both = General | CompanyIndiviudal
    }
}
