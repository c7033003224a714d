using System.ComponentModel.DataAnnotations.Schema;

namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// Bank record of the table LOBA; its repositories read and hand on whole records, so no column is mapped
	/// yet.
	/// </summary>
	[Table("LOBA")]
	public class LegacyBank
	{
	}
}
