using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Table LOEV. Codes listed in the summaries below (Tarif 1 to 3, KUG and Personengruppe 1 or 2)
/// are documented values only; the properties accept any string or number.
/// </summary>
[Table("LOEV")]
public class LegacyLoevRecord
{
    /// <summary>
    /// EV_BER_MONAT Berichtsmonat. Every other property maps a column of table LOEV by the name in
    /// its Column attribute, so renaming a property is harmless but changing a column name breaks
    /// the mapping.
    /// </summary>
    [Column("EV_BER_MONAT")]
    public IsamDate Berichtsmonat { get; set; }

    /// <summary>
    /// EV_BER_ID Berichtseinheit ID <br />
    /// 1 = konventionelle Belegung.<br />
    /// 2 = Niederlassung für besondere Beschäftigungsformen Bremen / Hamburg
    /// </summary>
    [Column("EV_BER_ID")]
    public long BerichtseinheitID { get; set; }


    /// <summary>
    /// EV_SATZART Satzart. Kept as a string like the other coded fields of this record, so a code
    /// is compared as text and a value such as "01" stays distinct from "1".
    /// </summary>
    [Column("EV_SATZART")]
    public string Satzart { get; set; }

    /// <summary>
    /// EV_TARIF 1 = kein Tarifvertrag, 2 = Haustarifvertrag, 3 = Branchentarifvertrag
    /// </summary>
    [Column("EV_TARIF")]
    public string Tarifbindung { get; set; }

    /// <summary>
    /// EV_FUSION_AUFSP Fusion or Aufspaltung flag, held as a string; no value set is listed for it
    /// here, unlike EV_TARIF, EV_KONJ_KUG and EV_SAIS_KUG.
    /// </summary>
    [Column("EV_FUSION_AUFSP")]
    public string FusionAufspaltung { get; set; }

    /// <summary>
    /// EV_KONJ_KUG 1 = einbezogen konjunkturelle Kurzarbeit, 2 = nicht einbezogen konjunkturelle Kurzarbeit
    /// </summary>
    [Column("EV_KONJ_KUG")]
    public string KonjunkturellKurz { get; set; }

    /// <summary>
    /// EV_SAIS_KUG 1 = einbezogen saisonale Kurzarbeit, 2 = nicht einbezogen saisonale Kurzarbeit
    /// </summary>
    [Column("EV_SAIS_KUG")]
    public string SaisonalKurz { get; set; }

    /// <summary>
    /// EV_STREIK Für Wochentage, in denen Arbeitsplifichten aufgrund eines Arbeitskampfes nicht zur Ausführung oder 
    /// (bei einem reinen Beschäftigungsmeldeverfahren) zur Ausführung gekommen sind: <code>0</code> 
    /// Für Beschäftigungstage, in denen Arbeitsplifichten aufgrund eines Arbeitskampfes nicht zur Ausführung oder 
    /// (bei einem reinen Beschäftigungsmeldeverfahren) zur Ausführung gekommen sind: 
    /// <code>1</code>
    /// </summary>
    [Column("EV_STREIK")]
    public string Streik { get; set; }

    /// <summary>
    /// EV_PE_NR
    /// </summary>
    [Column("EV_PE_NR")]
    public long Personalnummer { get; set; }

    /// <summary>
    /// EV_GESCHLECHT
    /// </summary>
    [Column("EV_GESCHLECHT")]
    public string Geschlecht { get; set; }

    /// <summary>
    /// EV_GEB_DATUM
    /// </summary>
    [Column("EV_GEB_DATUM")]
    public IsamDate Geburtsdatum { get; set; }

    /// <summary>
    /// EV_STAAT Staatsangehoerigkeit nach Tab. 5.2.1 im EBAV Hanbuch
    /// </summary>
    [Column("EV_STAAT")]
    public string Staatsangehoerigkeit { get; set; }

    /// <summary>
    /// EV_EIN_DATUM Eintrittsdatum Monat/Jahr im Format JJJJMM
    /// </summary>
    [Column("EV_EIN_DATUM")]
    public IsamDate Eintrittsdatum { get; set; }

    /// <summary>
    /// EV_PERS_GRUPPE 1 = Arbeiter, 2 = Angestellter
    /// </summary>
    [Column("EV_PERS_GRUPPE")]
    public string Personengruppe { get; set; }

    /// <summary>
    /// EV_TAET_SCHLUESSEL Taetigkeitsschluessel, 1 = leitende Tätigkeiten, 2 = übrige Tätigkeiten
    /// </summary>
    [Column("EV_TAET_SCHLUESSEL")]
    public string Taetigkeitsschluessel { get; set; }

    /// <summary>
    /// EV_BER_SCHLUESSEL Berufsschluessel nach W030/94 im EBAV Hanbuch
    /// </summary>
    [Column("EV_BER_SCHLUESSEL")]
    public string Berufsschluessel { get; set; }

    /// <summary>
    /// EV_ARBSTD_BEZ bzw. EV_ARBTG_BEZ
    /// </summary>
    [Column("EV_ARBSTD_BEZ")]
    public decimal ArbeitsstundenBezahlt { get; set; }

    /// <summary>
    /// EV_UEBSTD_BEZ
    /// </summary>
    [Column("EV_UEBSTD_BEZ")]
    public decimal UeberstundenBezahlt { get; set; }

    /// <summary>
    /// EV_MVERD_GES
    /// </summary>
    [Column("EV_MVERD_GES")]
    public decimal MonatsverdienstGesamt { get; set; }

    /// <summary>
    /// EV_MVERD_SONST_BEZ
    /// </summary>
    [Column("EV_MVERD_SONST_BEZ")]
    public decimal MonatsverdienstDavonSonstBez { get; set; }

    /// <summary>
    /// EV_MVERD_UEBSTD
    /// </summary>
    [Column("EV_MVERD_UEBSTD")]
    public decimal MonatsverdienstDavonUeberstd { get; set; }

    /// <summary>
    /// EV_MVERD_ZUSCHL
    /// </summary>
    [Column("EV_MVERD_ZUSCHL")]
    public decimal MonatsverdienstDavonZuschlaege { get; set; }

    /// <summary>
    /// EV_MVERD_ENTG_UMW
    /// </summary>
    [Column("EV_MVERD_ENTG_UMW")]
    public decimal MonatsverdienstDavonEntgeltumwandlung { get; set; }

    /// <summary>
    /// EV_BSNR
    /// </summary>
    [Column("EV_BSNR")]
    public long BetriebsstNr { get; set; }
}
