using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Enthält die Daten eines Legacy Vertrags.
    /// </summary>
    [Table("LOVL")]
    public sealed class LegacyVertrag
    {
        /// <summary>
        /// Vermögenswirksames Leistungsgesetz:
        /// V - Vermögenswirksame Leistung.
        /// </summary>
        public const string VERTRAGSMERKMAL_VWL = "V";

        /// <summary>
        /// Empfänger
        /// </summary>
        [Column("VL_EMPF1")]
        public string Empfaenger { get; set; }

        /// <summary>
        /// Vertragsnummer
        /// </summary>
        [Column("VL_EVNR")]
        public string Vertragsnummer { get; set; }

        /// <summary>
        /// Rate
        /// </summary>
        [Column("VL_RATE")]
        public decimal Rate { get; set; }

        /// <summary>
        /// Gültigkeitsbeginn der Rate
        /// </summary>
        [Column("VL_BEGINN")]
        public IsamDate Beginn { get; set; }

        /// <summary>
        /// Gültigkeitsende der Rate
        /// </summary>
        [Column("VL_ENDE")]
        public IsamDate Ende { get; set; }

        /// <summary>
        /// IBAN
        /// </summary>
        [Column("VL_BA_IBAN")]
        public string Iban { get; set; }

        /// <summary>
        /// DS Kontonummer
        /// </summary>
        [Column("VL_BKTO")]
        public string Kontonummer { get; set; }

        /// <summary>
        /// DS Bankleitzahl
        /// </summary>
        [Column("VL_BANK")]
        public Int64 Bankleitzahl { get; set; }

        /// <summary>
        /// Personalnummer
        /// </summary>
        [Column("VL_PNR")]
        public Int64 Personalnummer { get; set; }

        /// <summary>
        /// Änderungsdatum
        /// </summary>
        [Column("VL_AENDA")]
        public IsamDate Aenderungsdatum { get; set; }

        /// <summary>
        /// Vertragsmerkmal 
        /// V:Vermögenswirksame Leistung
        /// </summary>
        [Column("VL_VZD")]
        public string Vertragsmerkmal { get; set; }
    }
}
