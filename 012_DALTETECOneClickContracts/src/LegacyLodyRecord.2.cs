using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Datei LODY, Adressen der Anforderungsmeldung (Übermittlungsfehler)
/// 'Deutscher Bescheinigungsdatenaustausch' (DEBAV) Anlage 1 (Verfahrensanleitung) PDF-Seite 270 - 296
/// </summary>
[Table("LODY")]
public class LegacyLodyRecord
{
    /// <summary>
    /// DY_KEY_ID PrimKey gem. OLB. Semantischer Ident-Key gemäß EBAV Verfahrensanleitung,
    /// PDF-Seite 286 - 288
    /// </summary>
    [Column("DY_KEY_ID")]
    public long IdentId { get; set; }

    /// <summary>
    /// DY_ANFGR Anforderungsgrund: 0 = Bescheinigung anfordern, 1 = Hinderung melden, 2 = Bescheinigung 
    /// verlaengern, 3 = Hinderung verlaengern, 4 = Streichung Bescheinigung, 5 = Streichung Hinderung, 
    /// 6 = Anforderung beenden
    /// </summary>
    [Column("DY_ANFGR")]
    public long Anforderungsgrund { get; set; }

    /// <summary>
    /// DY_BBNRAS Betriebsnummer Bestimmungsort (Abrechnungsstelle) der BA
    /// </summary>
    [Column("DY_BBNRAS")]
    public long BnrAbrst { get; set; }

    /// <summary>
    /// DY_BBNRVU Betriebsnummer Verursacher (BA). Standard darf 12345678 sein.
    /// </summary>
    [Column("DY_BBNRVU")]
    public long BnrVerursacher { get; set; }

    /// <summary>
    /// DY_RV_ANFID Anforderungs id
    /// </summary>
    [Column("DY_RV_ANFID")]
    public string AnforderungsIdRv { get; set; }

    /// <summary>
    /// DY_SVNR Sozialversicherungsnummer
    /// </summary>
    [Column("DY_SVNR")]
    public string SVNr { get; set; }

    /// <summary>
    /// DY_DXEB_HINDGR Hinderungsgrund, siehe Handbuch Datenaus-tausch.
    /// </summary>
    [Column("DY_DXEB_HINDGR")]
    public long DXEBHindGd { get; set; }

    /// <summary>
    /// DY_DXEB_ANFGD_VERS Version Loesung Anforderungsgrund/Hinderungsgrund 
    /// Daten-Payload
    /// </summary>
    [Column("DY_DXEB_ANFGD_VERS")]
    public string Anforderungsgrundversion { get; set; }
}
