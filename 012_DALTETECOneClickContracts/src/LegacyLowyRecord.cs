/*
 * Maps table LOWY. It shares Personalnummer, Verfahren, FortlaufendeNummer and Hinderungsgrund
 * with LegacyLobyRecord, but its Anforderungsmonat is a single IsamDate rather than that class's
 * preset 48-slot array.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	[Table("LOWY")]
	public class LegacyLowyRecord
	{
		[Column("WY_PENR")] public long Personalnummer { get; set; }

		[Column("WY_VERFAHREN")] public long Verfahren { get; set; }

		[Column("WY_LFDNR")] public long FortlaufendeNummer { get; set; }

		[Column("WY_ANF_MO")] public IsamDate Anforderungsmonat { get; set; }

		[Column("WY_BESCH_DATEN")] public string Bescheinigungsdaten { get; set; }

		[Column("WY_HINDERUNGS_GR")] public long Hinderungsgrund { get; set; }
	}
}
