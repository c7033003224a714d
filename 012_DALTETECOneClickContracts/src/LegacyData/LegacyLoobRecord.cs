using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts.LegacyData
{
    /// <summary>
    /// Stellt das Eintragungstabelle Daten- (LOOB) Tabelle dar.
    /// </summary>
    [Table("LOOB")]
    public sealed class LegacyLoobRecord
    {
        /// <summary>
        /// Liefert oder setzt das lfd. Nr.
        /// </summary>
        [Column("OB_LFD_NR")]
        public long Nr { get; set; }

        /// <summary>
        /// Liefert oder setzt den Member-Typ.
        /// </summary>
        [Column("OB_MEMBER_TYP")]
        public long Type { get; set; }

        /// <summary>
        /// Liefert oder setzt das letzte Änderungsdatum.
        /// </summary>
        [Column("OB_AEND")]
        public IsamDate LastChangeDate { get; set; }

        /// <summary>
        /// Liefert oder setzt die ID.
        /// </summary>
        [Column("OB_ID")]
        public Guid NetworkMemberId { get; set; }

        /// <summary>
        /// Liefert oder setzt den Login-Namen.
        /// </summary>
        [Column("OB_ERST_LOGIN_NAME")]
        public string Loginname { get; set; }

        /// <summary>
        /// Liefert oder setzt das Portal-Anlagedatum.
        /// </summary>
        [Column("OB_DAT_PORT_ANL")]
        public IsamDate PortalCreationDate { get; set; }

        /// <summary>
        /// Liefert oder setzt das Anmeldedokument-Datum.
        /// </summary>
        [Column("OB_PW_ANFDAT")]
        public IsamDate LogindocumentDate { get; set; }
    }
}
