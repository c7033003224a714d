/*
 * Maps rows of table LOKR onto LegacyLokrRecord objects, with one auto-property per column,
 * through the Table and Column attributes; the class has no behaviour of its own. Most property
 * names are the column name without the KR_ prefix, in Pascal case, but the last four break that
 * pattern, so searching by column suffix misses them. The first seven columns repeat names and
 * types found in LegacyLoktRecord. The FIBE_, B_ and BVD_ groups repeat suffixes such as NUR_STR,
 * HAUSNR, PLZ and ORT, but not always with the same types.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Data-only representation of LOKR.
    /// Field names use German original.
    /// </summary>
    [Table("LOKR")]
    public class LegacyLokrRecord
    {
        /// <summary>
        /// Abrmo, Komo, Kugmo and Aenda are typed IsamDate, whereas AusgDat further down is a plain
        /// long, so code handling these columns cannot treat them as one kind of value.
        /// </summary>
        [Column("KR_ABRMO")]
        public IsamDate Abrmo { get; set; }

        [Column("KR_KOMO")]
        public IsamDate Komo { get; set; }

        /// <summary>
        /// Kugstnr and Aanr are strings, so values that differ only in leading zeros, such as "07"
        /// and "7", stay distinct when compared.
        /// </summary>
        [Column("KR_KUGSTNR")]
        public string Kugstnr { get; set; }

        [Column("KR_AANR")]
        public string Aanr { get; set; }

        [Column("KR_ART")]
        public long Art { get; set; }

        [Column("KR_ZVK_NR")]
        public long ZvkNr { get; set; }

        [Column("KR_LFD")]
        public long Lfd { get; set; }

        [Column("KR_KUGMO")]
        public IsamDate Kugmo { get; set; }

        [Column("KR_NAKU")]
        public string Naku { get; set; }

        [Column("KR_AENDA")]
        public IsamDate Aenda { get; set; }

        [Column("KR_STATUS")]
        public long Status { get; set; }

        [Column("KR_FEHLER_KENNZ")]
        public long FehlerKennz { get; set; }

        [Column("KR_DATEINR_LFD")]
        public long DateinrLfd { get; set; }

        [Column("KR_DATEINAME_AUSG")]
        public string DateinameAusg { get; set; }

        [Column("KR_AUSG_DAT")]
        public long AusgDat { get; set; }

        [Column("KR_KEA_VERS")]
        public string KeaVers { get; set; }

        [Column("KR_FEKZ")]
        public long Fekz { get; set; }

        [Column("KR_FEAN")]
        public long Fean { get; set; }

        [Column("KR_BSNR")]
        public long Bsnr { get; set; }

        [Column("KR_BNR_AG")]
        public long BnrAg { get; set; }

        [Column("KR_FIBE_NAME1")]
        public string FibeName1 { get; set; }

        [Column("KR_FIBE_NAME2")]
        public string FibeName2 { get; set; }

        [Column("KR_FIBE_NAME3")]
        public string FibeName3 { get; set; }

        [Column("KR_FIBE_SACH")]
        public string FibeSach { get; set; }

        [Column("KR_FIBE_ANREDE")]
        public string FibeAnrede { get; set; }

        [Column("KR_FIBE_STEL")]
        public string FibeStel { get; set; }

        [Column("KR_FIBE_SFAX")]
        public string FibeSfax { get; set; }

        [Column("KR_FIBE_SEMAIL")]
        public string FibeSemail { get; set; }

        [Column("KR_IBAN_AG")]
        public string IbanAg { get; set; }

        [Column("KR_FIBE_NUR_STR")]
        public string FibeNurStr { get; set; }

        /// <summary>
        /// FibeHausnr and BHausnr are long but BvdHausnr is a string, so copying a HAUSNR value
        /// from one group into another needs a conversion in one direction.
        /// </summary>
        [Column("KR_FIBE_HAUSNR")]
        public long FibeHausnr { get; set; }

        [Column("KR_FIBE_HAUSNR_ZUS")]
        public string FibeHausnrZus { get; set; }

        /// <summary>
        /// FibePlz, BPlz and BvdPlz are long, and a long keeps no leading zeros: text "01234"
        /// stored here reads back as 1234 and must be padded if text form is needed again.
        /// </summary>
        [Column("KR_FIBE_PLZ")]
        public long FibePlz { get; set; }

        [Column("KR_FIBE_ORT")]
        public string FibeOrt { get; set; }

        [Column("KR_FIBE_ANS_ZUS")]
        public string FibeAnsZus { get; set; }

        [Column("KR_B_NUR_STR")]
        public string BNurStr { get; set; }

        [Column("KR_B_HAUSNR")]
        public long BHausnr { get; set; }

        [Column("KR_B_HAUSNR_ZUS")]
        public string BHausnrZus { get; set; }

        [Column("KR_B_PLZ")]
        public long BPlz { get; set; }

        [Column("KR_B_ORT")]
        public string BOrt { get; set; }

        [Column("KR_B_ANS_ZUS")]
        public string BAnsZus { get; set; }

        [Column("KR_B_NAME")]
        public string BName { get; set; }

        [Column("KR_BVD_BNR")]
        public long BvdBnr { get; set; }

        [Column("KR_BVD_NUR_STR")]
        public string BvdNurStr { get; set; }

        [Column("KR_BVD_HAUSNR")]
        public string BvdHausnr { get; set; }

        [Column("KR_BVD_PLZ")]
        public long BvdPlz { get; set; }

        [Column("KR_BVD_ORT")]
        public string BvdOrt { get; set; }

        [Column("KR_BVD_NAME1")]
        public string BvdName1 { get; set; }

        [Column("KR_OB_LOBE")]
        public long ObLobe { get; set; }

        [Column("KR_OB_KORR")]
        public long ObKorr { get; set; }

        /// <summary>
        /// Gesbet through Zwgaus are decimal, which stores base-10 values exactly, so sums and
        /// equality checks on them have no binary floating-point rounding.
        /// </summary>
        [Column("KR_GESBET")]
        public decimal Gesbet { get; set; }

        [Column("KR_AUSZUZ_KUG")]
        public decimal AuszuzKug { get; set; }

        [Column("KR_PSVE")]
        public decimal Psve { get; set; }

        [Column("KR_PSVE_WB")]
        public decimal PsveWb { get; set; }

        [Column("KR_AUS_SOLL")]
        public decimal AusSoll { get; set; }

        [Column("KR_AUS_IST")]
        public decimal AusIst { get; set; }

        [Column("KR_WAG_SVZDM")]
        public decimal WagSvzdm { get; set; }

        [Column("KR_WIAUS")]
        public decimal Wiaus { get; set; }

        [Column("KR_ZWGAUS")]
        public decimal Zwgaus { get; set; }

        [Column("KR_ZVBNR")]
        public long Zvbnr { get; set; }

        /// <summary>
        /// AnzM, AnzW, AnzD, AnzX and AnzGes are independent long columns; the class computes
        /// nothing from them, so each must be set by whatever fills the record.
        /// </summary>
        [Column("KR_ANZ_M")]
        public long AnzM { get; set; }

        [Column("KR_ANZ_W")]
        public long AnzW { get; set; }

        [Column("KR_ANZ_D")]
        public long AnzD { get; set; }

        [Column("KR_ANZ_X")]
        public long AnzX { get; set; }

        [Column("KR_ANZ_GES")]
        public long AnzGes { get; set; }

        [Column("KR_MELDE_ID")]
        public string MeldeId { get; set; }

        /// <summary>
        /// Absendernummer, Empfaengernummer, VorgangsID and AktenzeichenVerursacher map KR_ABS_NR,
        /// KR_EMPF_NR, KR_VORG_ID and KR_AZVU; their names do not follow the suffix pattern, so
        /// only the Column strings tie them to the table.
        /// </summary>
        [Column("KR_ABS_NR")]
        public long Absendernummer { get; set; }

        [Column("KR_EMPF_NR")]
        public long Empfaengernummer { get; set; }

        [Column("KR_VORG_ID")]
        public string VorgangsID { get; set; }

        [Column("KR_AZVU")]
        public string AktenzeichenVerursacher { get; set; }
    }
}
