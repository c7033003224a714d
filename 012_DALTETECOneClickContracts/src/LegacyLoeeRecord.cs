/*
 * Record type for table LOEE: three long columns and one IsamDate column, each bound by its Column
 * attribute name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	[Table("LOEE")]
	public class LegacyLoeeRecord
	{

		[Column("EE_FI_NR")] public long FirmenNummer { get; set; }

		[Column("EE_PE_NR")] public long PersonalNummer { get; set; }

		[Column("EE_KRANK_AB")] public IsamDate KrankGemeldetAb { get; set; }

		[Column("EE_KK_BNR")] public long KKBetriebsNummer { get; set; }
	}

}
