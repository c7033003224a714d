using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Antragswarteschlange
/// Datei LOWY
/// </summary>
[Table("LOWY")]
public class LegacyLowyRecord
{

    /// <summary>
    /// WY_PENR ISAM-Key. Personennummer des Sachbearbeiters
    /// </summary>
    [Column("WY_PENR")]
    public long Personalnummer { get; set; }

    /// <summary>
    /// WY_VERFAHREN ISAM-Key. Art der Bearbeitung: 0 = Anforderung, 1 = Genehmigung, 2 = Verlaengerung, 
    /// 3 = Aenderung, 4 = Streichung, 23 = Vormerkung
    /// </summary>
    [Column("WY_VERFAHREN")]
    public long Verfahren { get; set; }

    /// <summary>
    /// WY_LFDNR ISAM-Key. Fortlaufende Nummer
    /// </summary>
    [Column("WY_LFDNR")]
    public long FortlaufendeNummer { get; set; }

    /// <summary>
    /// WY_ANF_MO Anforderungsmonat
    /// </summary>
    [Column("WY_ANF_MO")]
    public IsamDate Anforderungsmonat { get; set; }

    /// <summary>
    /// WY_BESCH_DATEN Referenzen auf betroffene LOBY-Datensaetze.
    /// Format: (585740900015003)(CRLF)
    /// 585740 = 1. Antr_Monat + Laenderkennung im EBAV + Sachbearbeiter-PENR (PENR=00015)
    /// 900 = Hinderungsgrund (90x: Ablehnung des Antragsmonats)
    /// 001 = fortlaufende Nummer
    /// 500 = Fortysprunglaengenmarke (500)
    /// 3 = Länge des BESCH-DATEN-Eintrages
    /// (CRLF)
    /// 
    /// oder
    /// "(365140105000)(CRLA01313838)(CRLF)(CRLA56751151301313838)(CRLF)"
    /// Zwei Referenzen auf die Datensaetze des BA-Verursachers und nur den Verursacher betreffend.
    /// </summary>
    [Column("WY_BESCH_DATEN")]
    public string Bescheinigungsdaten { get; set; }

    /// <summary>
    /// WY_HINDERUNGS_GR Potentieller Hinderungsgrund zur Ablehnung des Antragsmonats.
    /// </summary>
    [Column("WY_HINDERUNGS_GR")]
    public long Hinderungsgrund { get; set; }
}
