using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// Wage type (Lohnart) record of the table LOLA; its repositories read and hand on whole records, so no column is mapped
	/// yet.
	/// </summary>
	[Table("LOLA")]
	public class LegacyLohnart
	{
	}
}
