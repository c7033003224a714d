/*
 * Maps one row of the LOCF table through data-annotation Table and Column attributes, each
 * property naming its column. The class holds no logic, so its column names and CLR types must
 * match the table for any mapper reading it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts.LegacyData
{
    [Table("LOCF")]
    public class LegacyLocfRecord
    {
        [Column("CF_FNR")]
        public int CompanyNo { get; set; }

        [Column("CF_SMON")]
        public DateTime Sendingmonth { get; set; }

        [Column("CF_AMON")]
        public DateTime SettlementMonth { get; set; }

        [Column("CF_AENDA")]
        public DateTime LastChange { get; set; }

        [Column("CF_NAKUZ")]
        public string LastChangeBy { get; set; }

        [Column("CF_AN_AKTIV")]
        public int AKtiveAn { get; set; }

        [Column("CF_AN_AKTIV_OEM")]
        public int AktiveAnOEM { get; set; }

        [Column("CF_SEND_DAT")]
        public DateTime Sendedatum { get; set; }

        [Column("CF_SEND_ZEIT")]
        public int Sendezeit { get; set; }
    }
}
