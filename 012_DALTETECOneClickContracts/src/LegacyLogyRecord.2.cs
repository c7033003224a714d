using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Record der Datei LOGY
/// DEBAV PDF-Seite 270 - 296
/// </summary>
[Table("LOGY")]
public class LegacyLogyRecord
{
    /// <summary>
    /// GY_PNR
    /// </summary>
    [Column("GY_PNR")]
    public long PersonalNr { get; set; }

    /// <summary>
    /// GY_ANFMON
    /// </summary>
    [Column("GY_ANFMON")]
    public IsamDate Anforderungsmonat { get; set; }

    /// <summary>
    /// GY_BBNRAB
    /// </summary>
    [Column("GY_BBNRAB")]
    public long BnrAbrst { get; set; }

    /// <summary>
    /// GY_BBNRVU
    /// </summary>
    [Column("GY_BBNRVU")]
    public long BnrVerursacher { get; set; }

    /// <summary>
    /// GY_ANF_ID
    /// </summary>
    [Column("GY_ANF_ID")]
    public string AnforderungsId { get; set; }

    /// <summary>
    /// GY_SVNR
    /// </summary>
    [Column("GY_SVNR")]
    public string SVNr { get; set; }

    /// <summary>
    /// GY_DXEB_HINDGR
    /// </summary>
    [Column("GY_DXEB_HINDGR")]
    public long DXEBHindGd { get; set; }

    /// <summary>
    /// GY_DXEB_ANFGD_VERS
    /// </summary>
    [Column("GY_DXEB_ANFGD_VERS")]
    public string Anforderungsgrundversion { get; set; }
}
