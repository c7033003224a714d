/*
 * Maps rows of table LOKT onto a mutable class whose properties are bound to KT_-prefixed columns
 * by Column attributes. Property names drop the KT_ prefix and underscores and use Pascal case, so
 * KT_ZVK_NR becomes ZvkNr and KT_NUR_NAME becomes NurName, with the attribute keeping the link.
 * Date-like columns use IsamDate, text uses string, and the remaining numbers use long or decimal.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// Unlike LegacyKotoko, this class is not sealed, so a derived type can extend it.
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
		/// The KT_AS_ columns repeat Abrmo, Komo, Kugstnr, Aanr, Art, ZvkNr and Lfd with an As
		/// prefix, and AsPnr matches Pnr. The types line up pair by pair: IsamDate with IsamDate,
		/// string with string and long with long.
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
		/// Decimal holds exact decimal fractions, so sums over these properties avoid binary
		/// floating-point rounding; an unset instance reads 0.
		/// </summary>
		[Column("KT_FAKTOR")]
		public decimal Faktor { get; set; }
		[Column("KT_KSTD")]
		public decimal Kstd { get; set; }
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
		/// Like every long here, Nullzeile accepts any 64-bit value, and nothing in the class
		/// limits it to a fixed set of codes.
		/// </summary>
		[Column("KT_NULLZEILE")]
		public long Nullzeile { get; set; }
	}
}
