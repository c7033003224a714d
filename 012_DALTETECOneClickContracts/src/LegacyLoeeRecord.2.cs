using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Mitarbeiterdatei
/// </summary>
[Table("LOEE")]
public class LegacyLoeeRecord
{
    /// <summary>
    /// EE_FI_NR
    /// </summary>
    [Column("EE_FI_NR")]
    public long FirmenNummer { get; set; }

    /// <summary>
    /// EE_PE_NR
    /// </summary>
    [Column("EE_PE_NR")]
    public long PersonalNummer { get; set; }

    /// <summary>
    /// EE_KRANK_AB
    /// </summary>
    [Column("EE_KRANK_AB")]
    public IsamDate KrankGemeldetAb { get; set; }

    /// <summary>
    /// EE_KK_BNR
    /// </summary>
    [Column("EE_KK_BNR")]
    public long KKBetriebsNummer { get; set; }
}
