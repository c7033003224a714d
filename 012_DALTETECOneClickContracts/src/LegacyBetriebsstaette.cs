using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// Business premises (Betriebsstätte) record of the table LOBE; its repositories read and hand on whole records, so no column is mapped
	/// yet.
	/// </summary>
	[Table("LOBE")]
	public class LegacyBetriebsstaette
	{
	}
}
