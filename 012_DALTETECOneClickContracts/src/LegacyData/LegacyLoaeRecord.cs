using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts.LegacyData
{
    /// <summary>
    /// Stellt das Abrechnungsstellendatenjahr (LOAE Tabelle) dar.
    /// </summary>
    [Table("LOAE")]
    public class LegacyLoaeRecord
    {
        /// <summary>
        /// Liefert oder setzt die Betriebsnummer.
        /// </summary>
        [Column("AE_BBNR")]
        public long BetriebsNummer { get; set; }

        /// <summary>
        /// Liefert oder setzt die Bezeichnung.
        /// </summary>
        [Column("AE_BEZ")]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Liefert oder setzt die Straße.
        /// </summary>
        [Column("AE_STR")]
        public string Straße { get; set; }

        /// <summary>
        /// Liefert oder setzt die Postleitzahl.
        /// </summary>
        [Column("AE_PLZ")]
        public long Postleitzahl { get; set; }

        /// <summary>
        /// Liefert oder setzt den Ort.
        /// </summary>
        [Column("AE_ORT")]
        public string Ort { get; set; }

        /// <summary>
        /// Liefert oder setzt den Ansprechpartner.
        /// </summary>
        [Column("AE_ANPA")]
        public string Ansprechpartner { get; set; }

        /// <summary>
        /// Liefert oder setzt die Telefonnummer.
        /// </summary>
        [Column("AE_ANTEL")]
        public string TelefonNummer { get; set; }

        /// <summary>
        /// Liefert oder setzt die Telefaxnummer.
        /// </summary>
        [Column("AE_ANFAX")]
        public string TelefaxNummer { get; set; }

        /// <summary>
        /// Liefert oder setzt die E-Mail-Adresse.
        /// </summary>
        [Column("AE_EMAIL")]
        public string EMailAdresse { get; set; }

        /// <summary>
        /// Liefert oder setzt die Hausnummer.
        /// </summary>
        [Column("AE_HAUSNR")]
        public string Hausnummer { get; set; }

        /// <summary>
        /// Liefert oder setzt die Anrede.
        /// </summary>
        [Column("AE_ANANRE")]
        public long Anrede { get; set; }

        /// <summary>
        /// Liefert oder setzt die Betriebsnummer der Abrechnungsstelle. 
        /// </summary>
        [Column("AE_BNR_ABRST")]
        public long BetriebsNummerAbrechnungsstelle { get; set; }
    }
}
