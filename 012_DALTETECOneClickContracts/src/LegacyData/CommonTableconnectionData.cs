using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LegacyData
{
    /// <summary>
    /// Stellt die generischen ConnectionDaten der CommontableRecords dar.
    /// </summary>
    public class CommonTableconnectionData
    {
        /// <summary>
        /// Liste der KeyValue-Einträge eines I-SAM-Recordsatzes.
        /// </summary>
        public Dictionary<string, object> Keys { get; set; }

        /// <summary>
        /// Company Nummer für den Aufbau des Pfades auf der DALTETEC-Seite.
        /// DALTETEC-Pfadstruktur: Firma\Update\DATA\JAHR_LOHN\ISAM - Pfad
        /// </summary>
        public int CompanyNr { get; set; }

        /// <summary>
        /// Jahr-Lohn für den Aufbau des Pfades auf der DALTETEC-Seite.
        /// DALTETEC-Pfadstruktur: Firma\Update\DATA\JAHR_LOHN\ISAM - Pfad
        /// </summary>
        public int Year { get; set; }
    }
}
