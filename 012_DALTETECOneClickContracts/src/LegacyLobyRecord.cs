/*
 * Maps rows of table LOBY onto a mutable class whose properties bind to columns by their Column
 * attribute names. The scalar columns are long or string, and two array-valued properties come
 * pre-allocated.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	[Table("LOBY")]
	public class LegacyLobyRecord
	{
		[Column("BY_PENR")] public long Personalnummer { get; set; }

		[Column("BY_VERFAHREN")] public long Verfahren { get; set; }

		[Column("BY_LFDNR")] public long FortlaufendeNummer { get; set; }

		[Column("BY_BNR_ABRST")] public long BetriebsNrAbrStelle { get; set; }

		[Column("BY_BNR_VERSUS")] public long BetriebsNrVerursacher { get; set; }

		[Column("BY_DID_RVRURS")] public string DatensatzIDRV { get; set; }

		[Column("BY_AKTZ_VERURS")] public string AktenzeichenVerursacherRV { get; set; }

		[Column("BY_SVNR")] public string SVNummer { get; set; }

		[Column("BY_HIND_GRUND")] public long Hinderungsgrund { get; set; }

		[Column("BY_HIND_DSID")] public string HinderungsmeldungDatensatzID { get; set; }

		[Column("BY_DXEB_ANFGD_VERS")] public string DXEBAnforderungsgrundversion { get; set; }

		[Column("BY_RVBEA_TYP")] public long RVBEATyp { get; set; }

		/// <summary>
		/// A new record starts with 48 IsamDate slots. The public setter can swap in an array of
		/// any length, so readers should not rely on 48.
		/// </summary>
		[Column("BY_ANF_MO")] public IsamDate[] Anforderungsmonat { get; set; } = new IsamDate[48];

		/// <summary>
		/// Starts as 100 zeros, never null, on a new instance.
		/// </summary>
		[Column("BY_EB_W")] public long[] EBWerte { get; set; } = new long[100];
	}
}
