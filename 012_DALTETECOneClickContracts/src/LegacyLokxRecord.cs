using DALTETEC.OneClick.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Abrechnung Entgeltausfall
/// Datei LOKX
/// </summary>
[Table("LOKX")]
public class LegacyLokxRecord
{
    /// <summary>
    /// KX_PNR
    /// </summary>
    [Column("KX_PNR")]
    public long PNR { get; set; }

    /// <summary>
    /// KX_DATUM
    /// </summary>
    [Column("KX_DATUM")]
    public IsamDate DATUM { get; set; }

    /// <summary>
    /// KX_KOMO
    /// </summary>
    [Column("KX_KOMO")]
    public IsamDate KOMO { get; set; }

    /// <summary>
    /// KX_LFN
    /// </summary>
    [Column("KX_LFN")]
    public long LFN { get; set; }

    /// <summary>
    /// KX_AENDA
    /// </summary>
    [Column("KX_AENDA")]
    public IsamDate AENDA { get; set; }

    /// <summary>
    /// KX_NAKU
    /// </summary>
    [Column("KX_NAKU")]
    public string NAKU { get; set; }

    /// <summary>
    /// KX_DSID
    /// </summary>
    [Column("KX_DSID")]
    public string DSID { get; set; }

    /// <summary>
    /// KX_ANZ_KI
    /// </summary>
    [Column("KX_ANZ_KI")]
    public long ANZ_KI { get; set; }

    /// <summary>
    /// KX_FAMST
    /// </summary>
    [Column("KX_FAMST")]
    public long FAMST { get; set; }

    /// <summary>
    /// KX_STAAT
    /// </summary>
    [Column("KX_STAAT")]
    public long STAAT { get; set; }

    /// <summary>
    /// KX_WOHNS
    /// </summary>
    [Column("KX_WOHNS")]
    public long WOHNS { get; set; }

    /// <summary>
    /// KX_GEMSCHL
    /// </summary>
    [Column("KX_GEMSCHL")]
    public long GEMSCHL { get; set; }

    /// <summary>
    /// KX_AUGEZ
    /// </summary>
    [Column("KX_AUGEZ")]
    public decimal AUGEZ { get; set; }

    /// <summary>
    /// KX_AUFRECH
    /// </summary>
    [Column("KX_AUFRECH")]
    public decimal AUFRECH { get; set; }

    /// <summary>
    /// KX_ABGZ_ERS
    /// </summary>
    [Column("KX_ABGZ_ERS")]
    public decimal ABGZ_ERS { get; set; }

    /// <summary>
    /// KX_SALDO
    /// </summary>
    [Column("KX_SALDO")]
    public decimal SALDO { get; set; }

    /// <summary>
    /// KX_KI_O (30)
    /// </summary>
    [Column("KX_KI_O")]
    public long[] KI_O { get; set; } = new long[30];

    /// <summary>
    /// KX_KI_G (30)
    /// </summary>
    [Column("KX_KI_G")]
    public long[] KI_G { get; set; } = new long[30];

    /// <summary>
    /// KX_KI_A (30)
    /// </summary>
    [Column("KX_KI_A")]
    public long[] KI_A { get; set; } = new long[30];

    /// <summary>
    /// KX_KI_W (30)
    /// </summary>
    [Column("KX_KI_W")]
    public long[] KI_W { get; set; } = new long[30];

    /// <summary>
    /// KX_KI_S (30)
    /// </summary>
    [Column("KX_KI_S")]
    public long[] KI_S { get; set; } = new long[30];

    /// <summary>
    /// KX_AUSGDAT
    /// </summary>
    [Column("KX_AUSGDAT")]
    public IsamDate AUSGDAT { get; set; }

    /// <summary>
    /// KX_AUSG_DNAM
    /// </summary>
    [Column("KX_AUSG_DNAM")]
    public string AUSG_DNAM { get; set; }
}
