/*
 * Maps table LOEV to a flat record mixing long identifiers, IsamDate dates, string codes and
 * decimal amounts. The class only carries data and has no constructor, validation or derived
 * values. For example, MonatsverdienstGesamt is stored as given and is not computed from the
 * decimal columns after it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	[Table("LOEV")]
	public class LegacyLoevRecord
	{

		[Column("EV_BER_MONAT")] public IsamDate Berichtsmonat { get; set; }

		[Column("EV_BER_ID")] public long BerichtseinheitID { get; set; }

		/// <summary>
		/// String columns here default to null, not empty, on a new instance.
		/// </summary>
		[Column("EV_SATZART")] public string Satzart { get; set; }

		[Column("EV_TARIF")] public string Tarifbindung { get; set; }

		[Column("EV_FUSION_AUFSP")] public string FusionAufspaltung { get; set; }

		[Column("EV_KONJ_KUG")] public string KonjunkturellKurz { get; set; }

		[Column("EV_SAIS_KUG")] public string SaisonalKurz { get; set; }

		[Column("EV_STREIK")] public string Streik { get; set; }

		[Column("EV_PE_NR")] public long Personalnummer { get; set; }

		[Column("EV_GESCHLECHT")] public string Geschlecht { get; set; }

		[Column("EV_GEB_DATUM")] public IsamDate Geburtsdatum { get; set; }

		[Column("EV_STAAT")] public string Staatsangehoerigkeit { get; set; }

		[Column("EV_EIN_DATUM")] public IsamDate Eintrittsdatum { get; set; }

		[Column("EV_PERS_GRUPPE")] public string Personengruppe { get; set; }

		[Column("EV_TAET_SCHLUESSEL")] public string Taetigkeitsschluessel { get; set; }

		[Column("EV_BER_SCHLUESSEL")] public string Berufsschluessel { get; set; }

		/// <summary>
		/// Decimal columns keep exact fractional values, and each starts at 0.
		/// </summary>
		[Column("EV_ARBSTD_BEZ")] public decimal ArbeitsstundenBezahlt { get; set; }

		[Column("EV_UEBSTD_BEZ")] public decimal UeberstundenBezahlt { get; set; }

		[Column("EV_MVERD_GES")] public decimal MonatsverdienstGesamt { get; set; }

		[Column("EV_MVERD_SONST_BEZ")] public decimal MonatsverdienstDavonSonstBez { get; set; }

		[Column("EV_MVERD_UEBSTD")] public decimal MonatsverdienstDavonUeberstd { get; set; }

		[Column("EV_MVERD_ZUSCHL")] public decimal MonatsverdienstDavonZuschlaege { get; set; }

		[Column("EV_MVERD_ENTG_UMW")] public decimal MonatsverdienstDavonEntgeltumwandlung { get; set; }

		/// <summary>
		/// The two trailing identifiers are long and default to 0.
		/// </summary>
		[Column("EV_BSNR")] public long BetriebsstNr { get; set; }

		[Column("EV_EINGL_NR")] public long EingliederungNr { get; set; }

	}
}
