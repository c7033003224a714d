using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts.LegacyData
{
    /// <summary>
    /// Stellt das Datenmodell der Eintragungsdaten (LOOS) Tabelle dar.
    /// </summary>
    [Table("LOOS")]
    public sealed class LegacyLoosRecord
    {
        /// <summary>
        /// Named codes 0 and 1. They are int while the columns of this record are long, so
        /// comparing a column against them widens implicitly. Nothing in this class ties them to a
        /// particular column.
        /// </summary>
        public const int DALTETEC = 0;
        /// <summary>
        /// Being const, both values are copied into calling assemblies at compile time. Changing a
        /// value therefore needs every assembly that uses it rebuilt, or old and new numbers will
        /// be compared against each other.
        /// </summary>
        public const int AocUI = 1;

        /// <summary>
        /// Liefert oder setzt die Nr. des Datensatzes
        /// </summary>
        [Column("OS_LFD_NR")]
        public long Nr { get; set; }

        /// <summary>
        /// Liefert oder setzt die ID.
        /// </summary>
        [Column("OS_OC_MEMBER_ID")]
        public Guid NetworkMemberId { get; set; }

        /// <summary>
        /// Liefert oder setzt den Name.
        /// </summary>
        [Column("OS_NAME")]
        public string Name { get; set; }

        /// <summary>
        /// Liefert oder setzt den Vornamen.
        /// </summary>
        [Column("OS_VORNAME")]
        public string Vorname { get; set; }

        /// <summary>
        /// Liefert oder setzt den Straße.
        /// </summary>
        [Column("OS_STRASSE")]
        public string Strasse { get; set; }

        /// <summary>
        /// Liefert oder setzt die Hausnummer.
        /// </summary>
        [Column("OS_HAUSNR")]
        public string Hausnummer { get; set; }

        /// <summary>
        /// Liefert oder setzt die Postleitzahl.
        /// </summary>
        [Column("OS_PLZ")]
        public string Plz { get; set; }

        /// <summary>
        /// Liefert oder setzt den Ort.
        /// </summary>
        [Column("OS_ORT")]
        public string Ort { get; set; }

        /// <summary>
        /// Lifert oder setzt das Land.
        /// </summary>
        [Column("OS_LAND")]
        public string Land { get; set; }

        /// <summary>
        /// Liefert oder setzt das letzte Änderungsdatum.
        /// </summary>
        [Column("OS_AEND")]
        public IsamDate LastChangeDate { get; set; }

        /// <summary>
        /// Liefert oder setzt den Login-Namen.
        /// </summary>
        [Column("OS_OC_LOGIN")]
        public string Loginname { get; set; }

        /// <summary>
        /// Liefert oder setzt das Portal-Anlagedatum.
        /// </summary>
        [Column("OS_OC_ADDI_PORT_DAT")]
        public IsamDate PortalCreationDate { get; set; }

        /// <summary>
        /// Liefert oder setzt den Portal-Anmeldestatus.
        /// </summary>
        [Column("OS_OC_ANM_STATUS")]
        public long PortalAnmeldStatus { get; set; }

        /// <summary>
        /// Liefert oder setzt die Portal-Anmeldezeit.
        /// </summary>
        [Column("OS_OC_START_EINR_PORTAL")]
        public IsamDate PortalAnmeldeZeit { get; set; }

        /// <summary>
        /// Liefert oder setzt die E-Mail-Adresse.
        /// </summary>
        [Column("OS_EMAIL")]
        public string Email { get; set; }

        /// <summary>
        /// Liefert oder setzt ob die E-Mail-Adresse noch zu prüfen ist.
        /// </summary>
        [Column("OS_OC_EMAIL_PRUEFEN")]
        public long EmailVerificationNeeded { get; set; }

        /// <summary>
        /// Liefert oder setzt ob der Account aktiv ist.
        /// </summary>
        [Column("OS_OC_KTO_INAKTIV")]
        public long IsUserInActiv { get; set; }

        /// <summary>
        /// Liefert oder setzt die ID-Status.
        /// </summary>
        [Column("OS_OC_ID_STATUS")]
        public long AccountCreatedBy { get; set; }

        /// <summary>
        /// Liefert oder setzt das Client geheim.
        /// </summary>
        [Column("OS_OC_CLIENT_SECRET")]
        public string ClientSecret { get; set; }

        /// <summary>
        /// Liefert oder setzt das client secret generiert am.
        /// </summary>
        [Column("OS_OC_CS_DATUM")]
        public IsamDate ClientSecretGeneriertAm { get; set; }
    }
}
