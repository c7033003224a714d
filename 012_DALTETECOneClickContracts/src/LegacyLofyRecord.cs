/*
 * Binds table LOFY to three long properties, each named by its Column attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	[Table("LOFY")]
	public class LegacyLofyRecord
	{
		[Column("FY_BNR")] public long BetriebsNr { get; set; }

		[Column("FY_BNR_ABRST")] public long BnrAbrst { get; set; }

		[Column("FY_GML57_STAT")] public long GML57Status { get; set; }
	}
}
