using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Statische verfahrensbezogene Daten
/// Datei LOBY
/// KUG-Bescheinigung, 'Deutscher Bescheinigungsdatenaustausch' (DEBAV) Anlage 1 siehe PDF-Seite 270 - 296
/// </summary>
[Table("LOBY")]
public class LegacyLobyRecord
{
    /// <summary>
    /// BY_PENR ISAM-Key. Personennummer des Sachbearbeiters gemaess Organisationsverfuegung
    /// </summary>
    [Column("BY_PENR")]
    public long Personalnummer { get; set; }

    /// <summary>
    /// BY_VERFAHREN ISAM-Key. Art der Bearbeitung <br />
    /// 0 = Anforderung, <br />
    /// 1 = Genehmigung, <br />
    /// 2 = Verlaengerung, <br />
    /// 3 = Aenderung, <br />
    /// 4 = Streichung, <br />
    /// 23 = Vormerkung, <br />
    /// 24 = Vormerkung 2
    /// </summary>
    [Column("BY_VERFAHREN")]
    public long Verfahren { get; set; }

    /// <summary>
    /// BY_LFDNR ISAM-Key. Fortlaufende Nummer
    /// </summary>
    [Column("BY_LFDNR")]
    public long FortlaufendeNummer { get; set; }

    /// <summary>
    /// byte Feld der Lenge 48/ 96. Dieses Feld ist derzeit nicht verwendet.
    /// Inhalt: Anforderungsmonate codiert.
    /// Sind im EBMonat angegeben (00 bzw. 0000) wurde die Anzahl der maximal für
    /// den Betrieb zulässigen VZAs auf der Datei FY überschritten. (Update 35) 
    /// 
    /// EBAV-Verarbeitung v3: Feld auf 4-bytige Werte abgeändert, erhält Gültigkeitsbereich.
    /// </summary>
    [Column("BY_ANF_MO")]
    public IsamDate[] Anforderungsmonat { get; set; } = new IsamDate[48];

    /// <summary>
    /// byte Feld mit 100 Eintragen, Bedeutung noch naeher zu definieren (Anmerkung auf S. B-155 des 
    /// VerfAnleitung-Handbuches)
    /// </summary>
    [Column("BY_EB_W")]
    public long[] EBWerte { get; set; } = new long[100];

    /// <summary>
    /// BY_BNR_ABRST Betriebsnummer der berechtigten Stelle
    /// </summary>
    [Column("BY_BNR_ABRST")]
    public long BetriebsNrAbrStelle { get; set; }

    /// <summary>
    /// BY_BNR_VERSUS Betriebsnummer des Beschaeftigungsverursachers, ansonsten 12345678
    /// </summary>
    [Column("BY_BNR_VERSUS")]
    public long BetriebsNrVerursacher { get; set; }

    /// <summary>
    /// BY_DID_RVRURS Datensatz ID des im beim RV erfassten AG-Verursacherdatensatzes
    /// </summary>
    [Column("BY_DID_RVRURS")]
    public string DatensatzIDRV { get; set; }

    /// <summary>
    /// BY_AKTZ_VERURS AktenzeichenVerursacher beim RV des Beschaeftigungsverursachers (Datensatz «LODV»)
    /// </summary>
    [Column("BY_AKTZ_VERURS")]
    public string AktenzeichenVerursacherRV { get; set; }

    /// <summary>
    /// BY_SVNR Sozialversicherungsnummer aus EBAV-Daten
    /// </summary>
    [Column("BY_SVNR")]
    public string SVNummer { get; set; }

    /// <summary>
    /// BY_HIND_GRUND Hinderungsgrund (aktiv) lt. "Liste der Ablehnungsgründe" 
    /// </summary>
    [Column("BY_HIND_GRUND")]
    public long Hinderungsgrund { get; set; }

    /// <summary>
    /// BY_HIND_DSID Datensatz ID Hinderungsmeldung
    /// </summary>
    [Column("BY_HIND_DSID")]
    public string HinderungsmeldungDatensatzID { get; set; }

    /// <summary>
    /// BY_DXEB_ANFGD_VERS Version Loesung Anforderungsgrund/Hinderungsgrund Daten-Payload, 
    /// PDF-Deutscher Bescheinigungsdatenaustausch, PDF-Seite 83
    /// </summary>
    [Column("BY_DXEB_ANFGD_VERS")]
    public string DXEBAnforderungsgrundversion { get; set; }

    /// <summary>
    /// Dieses Feld wurde zunächst für RV-Austauschverfahren vorgesehen, in denen Bescheinigungen vom 
    /// Beschäftigungsverursacher angefordert werden, bevor das Verfahren endgültig läuft. Diese 
    /// Anforderungen kennzeichnet das Verfahren. 2 entspricht somit mitlaufende Vormerkung vgl. auch 
    /// VerfAnleitung-Handb. (Update 57), Abschn. "Bearbeitung auf der AA-Antragswarteschlange". 
    /// Wenn VG 2 Satz nicht optimal-zu ändern!!!
    /// Zugleich dient es aufgrund der entsprechenden Systemsteuerung zur Verarbeitung sog. Faster
    /// Verfahren. Vgl. hierzu auch das Faster-Verfahren im EBAV-Handbuch.
    /// </summary>
    [Column("BY_RVBEA_TYP")]
    public long RVBEATyp { get; set; }
}
