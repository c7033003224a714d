using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts;

/// <summary>
/// Object of type Lofy
/// </summary>
[Table("LOFY")]
public class LegacyLofyRecord
{
    /// <summary>
    /// FY_BNR
    /// </summary>
    [Column("FY_BNR")]
    public long BetriebsNr { get; set; }

    /// <summary>
    /// FY_BNR_ABRST / FyBnrAbrst
    /// </summary>
    [Column("FY_BNR_ABRST")]
    public long BnrAbrst { get; set; }

    /// <summary>
    /// Bei Statistikmeldungen nach §105 GML57 noch nicht bearbeitet.<br />
    /// 0 Default-Wert<br />
    /// 1 (dazu existiert aber kein Code, steht aber im Handbuch)<br />
    /// 2 Die entsprechende Statistik eingegangen ist, aber noch nicht in der Anwendung verarbeitet wurde.<br />
    /// 3 Die Statistik im Rahmen der ASD-Generierung an den VERSUS versendet wurde.<br />
    /// 4 Eine ABR-Nachberechnung aufgrund der eingegangenen Statistik gestartet werden kann.<br />
    /// Zur Verarbeitung auf Einzelantragsbasis nachfolgender Workflow:<br />
    /// ABR-Nachberechnung für die Statistik gestartet werden kann<br />
    /// 5 Die ABR-Nachberechnung für den jeweiligen Antrag erfolgt ist.<br />
    /// </summary>
    [Column("FY_GML57_STAT")]
    public long GML57Status { get; set; }
}
