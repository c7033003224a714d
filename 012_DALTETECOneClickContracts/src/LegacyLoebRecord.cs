using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Object of type Loeb
/// </summary>
[Table("LOEB")]
public class LegacyLoebRecord
{
    /// <summary>
    /// EB_PZVON
    /// </summary>
    [Column("EB_PZVON")]
    public IsamDate PruefzeitraumVon { get; set; }

    /// <summary>
    /// EB_PZBIS
    /// </summary>
    [Column("EB_PZBIS")]
    public IsamDate PruefzeitraumBis { get; set; }

    /// <summary>
    /// EB_LFN ISAM-Key. Laufende Nummer (=EB_SATZID)
    /// </summary>
    [Column("EB_LFN")]
    public long LfdNummer { get; set; }

    /// <summary>
    /// EB_BNR - ISAM-Key. Datensatz Kürzel (=EB_SATZID)
    /// </summary>
    [Column("EB_BNR")]
    public long BetriebsNr { get; set; }

    /// <summary>
    /// EB_DS_KZ
    /// </summary>
    [Column("EB_DS_KZ")]
    public string DatensatzKuerzel { get; set; }

    /// <summary>
    /// EB_IDENTKEY
    /// </summary>
    [Column("EB_IDENTKEY")]
    public long DatensatzIdentKey { get; set; }

    /// <summary>
    /// EB_SATZPART_LFN
    /// </summary>
    [Column("EB_SATZPART_LFN")]
    public long DatensatzPartLaufnr { get; set; }

    /// <summary>
    /// EB_STORNO
    /// </summary>
    [Column("EB_STORNO")]
    public string Storno { get; set; }

    /// <summary>
    /// EB_NAKU
    /// </summary>
    [Column("EB_NAKU")]
    public string Namenskuerzel { get; set; }

    /// <summary>
    /// EB_AENDA
    /// </summary>
    [Column("EB_AENDA")]
    public IsamDate LetzteAenderung { get; set; }

    /// <summary>
    /// EB_SATZPART
    /// </summary>
    [Column("EB_SATZPART")]
    public string DatensatzPart { get; set; }

    /// <summary>
    /// EB_SATZPART_LEN
    /// </summary>
    [Column("EB_SATZPART_LEN")]
    public long DatensatzPartLaenge { get; set; }
}
