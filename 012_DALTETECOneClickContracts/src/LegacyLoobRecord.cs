/*
 * Maps rows of the LOOB table onto a plain data class, tying each property to its column through
 * data-annotation attributes, with no logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    [Table("LOOB")]
    public sealed class LegacyLoobRecord
    {
        [Column("OB_LFD_NR")]
        public long Nr { get; set; }
        [Column("OB_MEMBER_TYP")]
        public long Type { get; set; }
        /// <summary>
        /// Nullable like the other two dates, so these columns can hold NULL, while the number,
        /// type and Guid properties always need a value.
        /// </summary>
        [Column("OB_AEND")]
        public DateTime? LastChangeDate { get; set; }
        [Column("OB_ID")]
        public Guid NetworkMemberId { get; set; }
        [Column("OB_ERST_LOGIN_NAME")]
        public string Loginname { get; set; }
        [Column("OB_DAT_PORT_ANL")]
        public DateTime? PortalCreationDate { get; set; }
        [Column("OB_PW_ANFDAT")]
        public DateTime? LogindocumentDate { get; set; }
    }
}
