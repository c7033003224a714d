/*
 * Maps table LOSP onto one wide, flat record with a property per column. Values come in five
 * types: long codes and counters, string text, IsamDate dates, decimal amounts and a single Guid
 * in Uuid. The class has no methods, so it neither validates nor derives anything. Callers fill
 * each property themselves and read it back unchanged. The using System directive is needed only
 * for the Guid type.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{

	[Table("LOSP")]
	public class LegacyLospRecord
	{

		/// <summary>
		/// The record opens with Pnr, Datum, Art, Kidx and Lfd, all long except Datum, which is an
		/// IsamDate.
		/// </summary>
		[Column("SP_PNR")] public long Pnr { get; set; }

		[Column("SP_DATUM")] public IsamDate Datum { get; set; }

		[Column("SP_ART")] public long Art { get; set; }

		[Column("SP_KIDX")] public long Kidx { get; set; }

		[Column("SP_LFD")] public long Lfd { get; set; }

		/// <summary>
		/// Satz and Satzz are separate string columns, and both stay null on a new instance.
		/// </summary>
		[Column("SP_SATZ")] public string Satz { get; set; }

		[Column("SP_SATZZ")] public string Satzz { get; set; }

		[Column("SP_KODAT")] public IsamDate Kodat { get; set; }

		[Column("SP_KORRNR")] public long Korrnr { get; set; }

		[Column("SP_VORL")] public long Vorl { get; set; }

		[Column("SP_EDAT")] public IsamDate Edat { get; set; }

		[Column("SP_ZVK_NR")] public long ZvkNr { get; set; }

		[Column("SP_MSCHL")] public long Mschl { get; set; }

		[Column("SP_MSB")] public long Msb { get; set; }

		[Column("SP_ENEMEL")] public long Enemel { get; set; }

		/// <summary>
		/// Winter is decimal among otherwise long numeric neighbours, so unlike them it can hold
		/// fractions.
		/// </summary>
		[Column("SP_WINTER")] public decimal Winter { get; set; }

		[Column("SP_AUSDAT")] public IsamDate Ausdat { get; set; }

		[Column("SP_AUSDNR")] public long Ausdnr { get; set; }

		[Column("SP_OBALT")] public long Obalt { get; set; }

		[Column("SP_SOZ_PRO")] public decimal SozPro { get; set; }

		[Column("SP_NAKU")] public string Naku { get; set; }

		/// <summary>
		/// AufbauDat and AufbauUhrz form a date-plus-long pair, the same split used by AusgDat and
		/// AusgUhrz below.
		/// </summary>
		[Column("SP_AUFBAU_DAT")] public IsamDate AufbauDat { get; set; }

		[Column("SP_AUFBAU_UHRZ")] public long AufbauUhrz { get; set; }

		[Column("SP_STATUS")] public long Status { get; set; }

		[Column("SP_FEHLER_KZ")] public long FehlerKz { get; set; }

		[Column("SP_AUSG_DATEI")] public string AusgDatei { get; set; }

		[Column("SP_AUSG_LFD")] public long AusgLfd { get; set; }

		[Column("SP_AUSG_DAT")] public IsamDate AusgDat { get; set; }

		[Column("SP_AUSG_UHRZ")] public long AusgUhrz { get; set; }

		/// <summary>
		/// Columns prefixed SP_ID_ map to Id* properties, here and at the end of the class. Only
		/// IdBkto, IdBbnr and IdMandant are long; the others are string.
		/// </summary>
		[Column("SP_ID_RZBNR_EM")] public string IdRzbnrEm { get; set; }

		[Column("SP_ID_RZBNR_AB")] public string IdRzbnrAb { get; set; }

		[Column("SP_ID_BKTO")] public long IdBkto { get; set; }

		[Column("SP_ID_BBNR")] public long IdBbnr { get; set; }

		[Column("SP_ID_KDNR_X")] public string IdKdnrX { get; set; }

		[Column("SP_ID_FINAME")] public string IdFiname { get; set; }

		[Column("SP_ID_MANDANT")] public long IdMandant { get; set; }

		[Column("SP_ID_BERATER")] public string IdBerater { get; set; }

		/// <summary>
		/// The only Guid column; a new instance holds Guid.Empty, not a generated value.
		/// </summary>
		[Column("SP_UUID")] public Guid Uuid { get; set; }

		[Column("SP_VERSION")] public string Version { get; set; }

		[Column("SP_ANNR")] public long Annr { get; set; }

		[Column("SP_TIN")] public long Tin { get; set; }

		/// <summary>
		/// Mzbeg and Mzende are independent IsamDate properties, and the class does not check their
		/// order.
		/// </summary>
		[Column("SP_MZBEG")] public IsamDate Mzbeg { get; set; }

		[Column("SP_MZENDE")] public IsamDate Mzende { get; set; }

		[Column("SP_ANGRU")] public long Angru { get; set; }

		[Column("SP_NAME")] public string Name { get; set; }

		[Column("SP_VNAM")] public string Vnam { get; set; }

		[Column("SP_CARE_OF")] public string CareOf { get; set; }

		[Column("SP_GEB")] public IsamDate Geb { get; set; }

		[Column("SP_GORT")] public string Gort { get; set; }

		[Column("SP_STR")] public string Str { get; set; }

		[Column("SP_PLZ")] public string Plz { get; set; }

		[Column("SP_ORT")] public string Ort { get; set; }

		[Column("SP_LKZ")] public string Lkz { get; set; }

		[Column("SP_EMAIL")] public string Email { get; set; }

		[Column("SP_GESCH")] public string Gesch { get; set; }

		[Column("SP_TTS")] public long Tts { get; set; }

		/// <summary>
		/// Iban and Bic are stored as raw strings with no format check in this class.
		/// </summary>
		[Column("SP_IBAN")] public string Iban { get; set; }

		[Column("SP_BIC")] public string Bic { get; set; }

		[Column("SP_AB_NAME")] public string AbName { get; set; }

		[Column("SP_AB_EMAIL")] public string AbEmail { get; set; }

		[Column("SP_AB_TEL")] public string AbTel { get; set; }

		[Column("SP_WG")] public string Wg { get; set; }

		[Column("SP_MART")] public long Mart { get; set; }

		/// <summary>
		/// Abmon and Abjahr are two separate long columns, not an IsamDate like the other date
		/// columns in this record.
		/// </summary>
		[Column("SP_ABMON")] public long Abmon { get; set; }

		[Column("SP_ABJAHR")] public long Abjahr { get; set; }

		[Column("SP_BETA")] public long Beta { get; set; }

		/// <summary>
		/// From Brutto to GewRutgVvj the columns are decimal, except GewUtg, Lohngr, AtagKrB and
		/// Ratg, which are long, and Letztmonat, which is an IsamDate.
		/// </summary>
		[Column("SP_BRUTTO")] public decimal Brutto { get; set; }

		/// <summary>
		/// GewUtg is long even though GewUvg and the GewUtgLj-style variants below are decimal, so
		/// this one cannot hold fractions.
		/// </summary>
		[Column("SP_GEW_UTG")] public long GewUtg { get; set; }

		[Column("SP_GEW_UVG")] public decimal GewUvg { get; set; }

		[Column("SP_LEIST_STD")] public decimal LeistStd { get; set; }

		[Column("SP_LOHN_STD")] public decimal LohnStd { get; set; }

		[Column("SP_BR_STDL")] public decimal BrStdl { get; set; }

		[Column("SP_LOHNGR")] public long Lohngr { get; set; }

		[Column("SP_WEGE")] public decimal Wege { get; set; }

		[Column("SP_ASTD_KR")] public decimal AstdKr { get; set; }

		[Column("SP_ATAG_KR_B")] public long AtagKrB { get; set; }

		[Column("SP_ASTD_SK")] public decimal AstdSk { get; set; }

		[Column("SP_ASTD_KU")] public decimal AstdKu { get; set; }

		[Column("SP_URAN_KR")] public decimal UranKr { get; set; }

		[Column("SP_URAN_SK")] public decimal UranSk { get; set; }

		[Column("SP_URAN_KU")] public decimal UranKu { get; set; }

		[Column("SP_RATG")] public long Ratg { get; set; }

		[Column("SP_RAVG")] public decimal Ravg { get; set; }

		[Column("SP_GUT_BET")] public decimal GutBet { get; set; }

		[Column("SP_ENT_BET")] public decimal EntBet { get; set; }

		[Column("SP_LETZTMONAT")] public IsamDate Letztmonat { get; set; }

		[Column("SP_UTG_KUM")] public decimal UtgKum { get; set; }

		[Column("SP_UVG_KUM")] public decimal UvgKum { get; set; }

		[Column("SP_GEW_UTG_LJ")] public decimal GewUtgLj { get; set; }

		[Column("SP_GEW_UVG_LJ")] public decimal GewUvgLj { get; set; }

		[Column("SP_GEW_RUTG_LJ")] public decimal GewRutgLj { get; set; }

		[Column("SP_GEW_RUVG_LJ")] public decimal GewRuvgLj { get; set; }

		[Column("SP_GEW_RUTG_VJ")] public decimal GewRutgVj { get; set; }

		[Column("SP_GEW_RUVG_VJ")] public decimal GewRuvgVj { get; set; }

		[Column("SP_MUVG_VJ")] public decimal MuvgVj { get; set; }

		[Column("SP_MUVG_VVJ")] public decimal MuvgVvj { get; set; }

		[Column("SP_GEW_RUTG_VVJ")] public decimal GewRutgVvj { get; set; }

		/// <summary>
		/// RmAustritt is a long column placed among the string columns that close the record.
		/// </summary>
		[Column("SP_RM_AUSTRITT")] public long RmAustritt { get; set; }

		[Column("SP_AUSLOESER")] public string Ausloeser { get; set; }

		[Column("SP_ID_SOFTW")] public string IdSoftw { get; set; }

		[Column("SP_ID_SOFTW_VERS")] public string IdSoftwVers { get; set; }
	}

}
