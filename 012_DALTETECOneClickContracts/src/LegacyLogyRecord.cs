/*
 * Maps table LOGY. Its columns mostly match LegacyLodyRecord by name, but where that class has
 * IdentId, Anforderungsgrund and AnforderungsIdRv, this one has PersonalNr, an IsamDate
 * Anforderungsmonat and AnforderungsId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	[Table("LOGY")]
	public class LegacyLogyRecord
	{
		[Column("GY_PNR")] public long PersonalNr { get; set; }

		[Column("GY_ANFMON")] public IsamDate Anforderungsmonat { get; set; }

		[Column("GY_BBNRAB")] public long BnrAbrst { get; set; }

		[Column("GY_BBNRVU")] public long BnrVerursacher { get; set; }

		[Column("GY_ANF_ID")] public string AnforderungsId { get; set; }

		[Column("GY_SVNR")] public string SVNr { get; set; }

		[Column("GY_DXEB_HINDGR")] public long DXEBHindGd { get; set; }

		[Column("GY_DXEB_ANFGD_VERS")] public string Anforderungsgrundversion { get; set; }
	}
}
