using DALTETEC.OneClick.DataAccess.ISAM.GARRITRO.Enums;

namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO
{
    /// <summary>
    /// File header of a table definition as the SBT call returns it.
    /// </summary>
    public sealed class SbtTableMetaData
    {
        public SbtFileTypes FileType { get; set; }
        public string TableName { get; set; }
        public int FeldAnzahl { get; set; }
        public int Dateigroesse { get; set; }
        public int DateigroesseSql { get; set; }
        public string RebuildFileKeys { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
    }
}
