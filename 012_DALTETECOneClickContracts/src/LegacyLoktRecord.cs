/*
 * Maps rows of table LOKT onto LegacyLoktRecord objects through the Table and Column attributes,
 * with one auto-property per column and no logic. Property names are the column names without the
 * KT_ prefix, written in Pascal case. The columns Pnr and Abrmo through Lfd appear twice, once
 * plain and once with an AS_ prefix. The plain ABRMO to LFD columns share names and types with the
 * first seven columns of LegacyLokrRecord, so values can be compared across the two classes
 * without conversion.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
    /// <summary>
    /// Data-only representation of LOKT.
    /// Field names use German original.
    /// </summary>
    [Table("LOKT")]
    public class LegacyLoktRecord
    {
        [Column("KT_PNR")]
        public long Pnr { get; set; }

        [Column("KT_ABRMO")]
        public IsamDate Abrmo { get; set; }

        [Column("KT_KOMO")]
        public IsamDate Komo { get; set; }

        [Column("KT_KUGSTNR")]
        public string Kugstnr { get; set; }

        [Column("KT_AANR")]
        public string Aanr { get; set; }

        [Column("KT_ART")]
        public long Art { get; set; }

        [Column("KT_ZVK_NR")]
        public long ZvkNr { get; set; }

        [Column("KT_LFD")]
        public long Lfd { get; set; }

        /// <summary>
        /// AsAbrmo through AsPnr repeat the suffixes and types of Pnr and Abrmo through Lfd, so the
        /// two groups can be compared field by field without conversion. AsPnr comes last in its
        /// group, while Pnr comes first in its own, so code comparing the groups pairs fields by
        /// name rather than by position.
        /// </summary>
        [Column("KT_AS_ABRMO")]
        public IsamDate AsAbrmo { get; set; }

        [Column("KT_AS_KOMO")]
        public IsamDate AsKomo { get; set; }

        [Column("KT_AS_KUGSTNR")]
        public string AsKugstnr { get; set; }

        [Column("KT_AS_AANR")]
        public string AsAanr { get; set; }

        [Column("KT_AS_ART")]
        public long AsArt { get; set; }

        [Column("KT_AS_ZVK_NR")]
        public long AsZvkNr { get; set; }

        [Column("KT_AS_LFD")]
        public long AsLfd { get; set; }

        [Column("KT_AS_PNR")]
        public long AsPnr { get; set; }

        [Column("KT_KUGMO")]
        public IsamDate Kugmo { get; set; }

        [Column("KT_NAKU")]
        public string Naku { get; set; }

        [Column("KT_AENDA")]
        public IsamDate Aenda { get; set; }

        /// <summary>
        /// Gesch, Vnam, NurName, Navor, Nazu, Titel and Svnr are strings and start as null on a
        /// newly created record until assigned.
        /// </summary>
        [Column("KT_GESCH")]
        public string Gesch { get; set; }

        [Column("KT_IDENT")]
        public long Ident { get; set; }

        [Column("KT_KORRKZ")]
        public long Korrkz { get; set; }

        [Column("KT_VNAM")]
        public string Vnam { get; set; }

        [Column("KT_NUR_NAME")]
        public string NurName { get; set; }

        [Column("KT_NAVOR")]
        public string Navor { get; set; }

        [Column("KT_NAZU")]
        public string Nazu { get; set; }

        [Column("KT_TITEL")]
        public string Titel { get; set; }

        [Column("KT_SVNR")]
        public string Svnr { get; set; }

        /// <summary>
        /// Faktor, Kstd and the other decimal columns down to WagSvzdm keep exact base-10 values.
        /// LsSoll and LsIst are decimal even though Ls itself is a long.
        /// </summary>
        [Column("KT_FAKTOR")]
        public decimal Faktor { get; set; }

        [Column("KT_KSTD")]
        public decimal Kstd { get; set; }

        /// <summary>
        /// Eintritt through ArAb, together with SpaetEin and VorzAus near the end, are IsamDate,
        /// unlike Neueintritt, which is a long.
        /// </summary>
        [Column("KT_EINTRITT")]
        public IsamDate Eintritt { get; set; }

        [Column("KT_KUE_AM")]
        public IsamDate KueAm { get; set; }

        [Column("KT_AUFHEB_AM")]
        public IsamDate AufhebAm { get; set; }

        [Column("KT_QU_AB")]
        public IsamDate QuAb { get; set; }

        [Column("KT_WB_AB")]
        public IsamDate WbAb { get; set; }

        [Column("KT_AR_AB")]
        public IsamDate ArAb { get; set; }

        [Column("KT_DU_LEIST")]
        public decimal DuLeist { get; set; }

        [Column("KT_AUSZUZ_KUG")]
        public decimal AuszuzKug { get; set; }

        [Column("KT_AUSFSTD")]
        public decimal Ausfstd { get; set; }

        [Column("KT_GSTSTD")]
        public decimal Gststd { get; set; }

        [Column("KT_AUS_SOLL")]
        public decimal AusSoll { get; set; }

        [Column("KT_AUS_IST")]
        public decimal AusIst { get; set; }

        /// <summary>
        /// Stkl, Bm and Ls are long, so they cannot hold a non-numeric value; any text form must be
        /// parsed into a number before it is assigned.
        /// </summary>
        [Column("KT_STKL")]
        public long Stkl { get; set; }

        [Column("KT_BM")]
        public long Bm { get; set; }

        [Column("KT_LS")]
        public long Ls { get; set; }

        [Column("KT_LS_SOLL")]
        public decimal LsSoll { get; set; }

        [Column("KT_LS_IST")]
        public decimal LsIst { get; set; }

        [Column("KT_PSVE")]
        public decimal Psve { get; set; }

        [Column("KT_PSVE_WB")]
        public decimal PsveWb { get; set; }

        [Column("KT_WISTD")]
        public decimal Wistd { get; set; }

        [Column("KT_WIAUS")]
        public decimal Wiaus { get; set; }

        [Column("KT_ZWGSTD")]
        public decimal Zwgstd { get; set; }

        [Column("KT_ZWGAUS")]
        public decimal Zwgaus { get; set; }

        [Column("KT_KV_ZB_SATZ")]
        public decimal KvZbSatz { get; set; }

        [Column("KT_WAG_SVZDM")]
        public decimal WagSvzdm { get; set; }

        [Column("KT_NEUEINTRITT")]
        public long Neueintritt { get; set; }

        [Column("KT_TAET")]
        public long Taet { get; set; }

        [Column("KT_LOKG_LFD")]
        public long LokgLfd { get; set; }

        [Column("KT_BGR")]
        public long Bgr { get; set; }

        [Column("KT_PGRU")]
        public long Pgru { get; set; }

        [Column("KT_STATUS_KZ")]
        public long StatusKz { get; set; }

        /// <summary>
        /// Nullzeile, like StatusKz, is just a long column, and this class attaches no behaviour to
        /// any of its values.
        /// </summary>
        [Column("KT_NULLZEILE")]
        public long Nullzeile { get; set; }

        [Column("KT_SPAET_EIN")]
        public IsamDate SpaetEin { get; set; }

        [Column("KT_VORZ_AUS")]
        public IsamDate VorzAus { get; set; }

        /// <summary>
        /// TaetLang is a separate long column from Taet, and the class does not link the two, so
        /// setting one leaves the other unchanged.
        /// </summary>
        [Column("KT_TAET_LANG")]
        public long TaetLang { get; set; }
    }
}
