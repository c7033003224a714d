/*
 * Maps table LOEU onto five long properties and two IsamDate properties, PruefzeitraumVon and
 * PruefzeitraumBis. The class holds no logic, so any relation between the values is left to
 * callers.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	[Table("LOEU")]
	public class LegacyLoeuRecord
	{

		[Column("EU_FI_NR")] public long FirmenNr { get; set; }

		[Column("EU_BNR_VU")] public long BetriebsnrVerursacher { get; set; }

		[Column("EU_PRUEFZR_VON")] public IsamDate PruefzeitraumVon { get; set; }

		[Column("EU_PRUEFZR_BIS")] public IsamDate PruefzeitraumBis { get; set; }

		[Column("EU_LFD_NR")] public long LfdNrAusgabe { get; set; }

		[Column("EU_LFD_SPLIT")] public long LfdNrSplittung { get; set; }

		[Column("EU_EUBP_ART")] public long EuBPDatenart { get; set; }
	}
}
