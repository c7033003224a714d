/*
 * Binds table LODY to a flat class whose properties map by Column attribute. Its long columns
 * default to 0, and its string columns stay null until assigned.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{	
	[Table("LODY")]
	public class LegacyLodyRecord
	{

		[Column("DY_KEY_ID")] public long IdentId { get; set; }

		[Column("DY_ANFGR")] public long Anforderungsgrund { get; set; }

		[Column("DY_BBNRAS")] public long BnrAbrst { get; set; }

		[Column("DY_BBNRVU")] public long BnrVerursacher { get; set; }

		[Column("DY_RV_ANFID")] public string AnforderungsIdRv { get; set; }

		[Column("DY_SVNR")] public string SVNr { get; set; }

		[Column("DY_DXEB_HINDGR")] public long DXEBHindGd { get; set; }

		[Column("DY_DXEB_ANFGD_VERS")] public string Anforderungsgrundversion { get; set; }
	}
}
