using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Meldung Erstell.Satzkennung 1
/// Datei LOEU
/// </summary>
[Table("LOEU")]
public class LegacyLoeuRecord
{
    ///
    /// EU_FI_NR
    /// 
    [Column("EU_FI_NR")]
    public long FirmenNr { get; set; }

    ///
    /// EU_BNR_VU
    /// 
    [Column("EU_BNR_VU")]
    public long BetriebsnrVerursacher { get; set; }

    ///
    /// EU_PRUEFZR_VON
    /// 
    [Column("EU_PRUEFZR_VON")]
    public IsamDate PruefzeitraumVon { get; set; }

    ///
    /// EU_PRUEFZR_BIS
    /// 
    [Column("EU_PRUEFZR_BIS")]
    public IsamDate PruefzeitraumBis { get; set; }

    ///
    /// EU_LFD_NR
    /// 
    [Column("EU_LFD_NR")]
    public long LfdNrAusgabe { get; set; }

    ///
    /// EU_LFD_SPLIT
    /// 
    [Column("EU_LFD_SPLIT")]
    public long LfdNrSplittung { get; set; }

    ///
    /// EU_EUBP_ART
    /// 
    [Column("EU_EUBP_ART")]
    public long EuBPDatenart { get; set; }
}
