using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Tabelle LOID
/// </summary>
[Table("LOID")]
public class LegacyLoidRecord
{
    /// <summary>
    /// ID_DS_ID
    /// </summary>
    [Column("ID_DS_ID")]
    public string DsId { get; set; }

    /// <summary>
    /// ID_FI_NR
    /// </summary>
    [Column("ID_FI_NR")]
    public long FirmenNr { get; set; }

    /// <summary>
    /// ID_ISAM_DATEI
    /// </summary>
    [Column("ID_ISAM_DATEI")]
    public string IsamDateiname { get; set; }

    /// <summary>
    /// ID_ISAM_KEY
    /// </summary>
    [Column("ID_ISAM_KEY")]
    public string IsamDateiKey { get; set; }

    /// <summary>
    /// ID_DATUM
    /// </summary>
    [Column("ID_DATUM")]
    public IsamDate Datum { get; set; }

    /// <summary>
    /// ID_UHRZEIT
    /// </summary>
    [Column("ID_UHRZEIT")]
    public long Uhrzeit { get; set; }

    /// <summary>
    /// ID_LOHNVERS
    /// </summary>
    [Column("ID_LOHNVERS")]
    public string Lohnversion { get; set; }

    /// <summary>
    /// ID_VERS_LOHNVERS
    /// </summary>
    [Column("ID_VERS_LOHNVERS")]
    public string VersandLohnversion { get; set; }

    /// <summary>
    /// ID_VERS_DATUM
    /// </summary>
    [Column("ID_VERS_DATUM")]
    public IsamDate VersandDatum { get; set; }

    /// <summary>
    /// ID_VERS_UHRZ
    /// </summary>
    [Column("ID_VERS_UHRZ")]
    public long VersandUhrzeit { get; set; }
}
