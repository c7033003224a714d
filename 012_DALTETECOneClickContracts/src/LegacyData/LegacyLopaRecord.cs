using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts.LegacyData
{
    /// <summary>
    /// Stellt das Datenmodell der Systemparameter- (LOPA) Tabelle dar.
    /// </summary>
    [Table("LOPA")]
    public class LegacyLopaRecord
    {
        /// <summary>
        /// Liefert oder setzt das Abrechnungs Jahr.
        /// </summary>
        [Column("P_NR")]
        public long AbrechnungsJahr { get; set; }

        /// <summary>
        /// Liefert oder setzt den Benutzernamen (Erlernung LI-Name).
        /// </summary>
        [Column("P_SYSA")]
        public string BenutzerName { get; set; }

        /// <summary>
        /// Liefert oder setzt die Lizenznummer.
        /// </summary>
        [Column("P_DALTETEC_NR")]
        public long LizenzNr { get; set; }

        /// <summary>
        /// Liefert oder setzt die Kundenummer.
        /// </summary>
        [Column("P_DALTETEC_KDNR")]
        public long KundenNr { get; set; }
    }
}
